/*
 * Checks response files for the acknowledgements the conformance test expects.
 */
using System.Collections.Generic;

namespace SecureMessagingConformance
{
    public interface IMessageResponseValidator
    {
        /// <summary>
        /// Returns one found-or-missing result per expected message after reading every file.
        /// </summary>
        Hl7MessageValidatorResult ValidateFiles(List<Mp6TestMessages> testMessages, string[] filesToTest);
    }
}
