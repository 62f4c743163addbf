/*
 * Holds a conformance test's name, its description and the result items of one validation.
 */
using System.Collections.Generic;

namespace SecureMessagingConformance
{
    public class Hl7MessageValidatorResult
    {
        public string ConformanceTest { get; set; }
        public string TestDescription { get; set; }
        public List<ResultItem> Results { get; set; }
    }
}
