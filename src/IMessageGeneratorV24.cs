/*
 * Generates HL7 v2.4 responses for the conformance test's incoming messages.
 */
namespace SecureMessagingConformance
{
    public interface IMessageGeneratorV24
    {
        /// <summary>
        /// Returns the encoded RRI^I12 response to a pipe-delimited REF^I12 request for the given
        /// test type.
        /// </summary>
        string GenerateRriI12(string refMessage, int testType);
    }
}
