/*
 * Tests of the check of response files for expected acknowledgements, through the real validator.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SecureMessagingConformance
{
    public class MessageResponseValidatorTests
    {
        /// <summary>
        /// Each expectation asks for an RRI^I12 answer with acknowledgement AA and the given
        /// message ID.
        /// </summary>
        private static List<Mp6TestMessages> Expected(params string[] ids)
        {
            var messages = new List<Mp6TestMessages>();
            foreach (string id in ids)
            {
                messages.Add(new Mp6TestMessages { ExpectedMessageCode = "RRI", ExpectedMessageEvent = "I12", ExpectedResponse = "AA", ExpectedMessageId = id });
            }
            return messages;
        }

        private static string ResponseFile(string text)
        {
            // GetTempFileName creates an empty file, and the text is then written over it.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ReportsFoundAndMissingResponses()
        {
            // The file answers M1 only, so M2 must come back as missing.
            string file = ResponseFile("MSH|^~\\&|A|B|C|D|20260101||RRI^I12^RRI_I12|X|P|2.4\rMSA|AA|M1\r");

            Hl7MessageValidatorResult result = new MessageResponseValidator().ValidateFiles(Expected("M1", "M2"), new[] { file });

            Assert.Equal("MP6 - Create RRI_I12 and ACK_T02 messages", result.ConformanceTest);
            // Results keep the order of the expectations, one line per expected ID.
            Assert.Equal(new[] { "Found response for RRI_I12 with message Id: M1", "Error: Could not find response for RRI_I12 with message Id: M2" },
                result.Results.ConvertAll(item => item.Message));
        }

        [Fact]
        public void FileCreditsOneMessageOnly()
        {
            // The file lacks an MSH and holds acknowledgements for both IDs. Only the first, M1,
            // is credited, so M2 is still reported missing.
            string file = ResponseFile("RRI^I12\rMSA|AA|M1\rMSA|AA|M2\r");

            Hl7MessageValidatorResult result = new MessageResponseValidator().ValidateFiles(Expected("M1", "M2"), new[] { file });

            Assert.StartsWith("Found", result.Results[0].Message);
            Assert.StartsWith("Error: Could not find", result.Results[1].Message);
        }

        [Fact]
        public void UnreadableFileLeavesOnlyTheError()
        {
            // A random name in the temp folder that is never created, so reading it fails.
            string missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            Hl7MessageValidatorResult result = new MessageResponseValidator().ValidateFiles(Expected("M1"), new[] { missing });

            // The read failure yields one error item in place of any found-or-missing results.
            Assert.StartsWith("Error while processing messages. ", Assert.Single(result.Results).Message);
        }
    }
}
