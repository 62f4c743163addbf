/*
 * The library's example: "generate REF_FILE TEST_TYPE" prints the RRI^I12 answer to a REF^I12
 * file, and "validate CODE:EVENT:RESPONSE:ID[,...] FILE..." checks response files for the listed
 * acknowledgements.
 */
using System;
using System.IO;
using System.Linq;

namespace SecureMessagingConformance
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "generate")
            {
                // HL7 ends segments with CR; print one a line.
                string response = new MessageGeneratorV24().GenerateRriI12(File.ReadAllText(args[1]), int.Parse(args[2]));
                Console.WriteLine(response.Replace("\r", Environment.NewLine));
                return 0;
            }
            if (args.Length >= 3 && args[0] == "validate")
            {
                var expected = args[1].Split(',').Select(item => item.Split(':')).Select(parts => new Mp6TestMessages
                {
                    ExpectedMessageCode = parts[0],
                    ExpectedMessageEvent = parts[1],
                    ExpectedResponse = parts[2],
                    ExpectedMessageId = parts[3]
                }).ToList();
                Hl7MessageValidatorResult result = new MessageResponseValidator().ValidateFiles(expected, args.Skip(2).ToArray());
                Console.WriteLine(result.ConformanceTest);
                foreach (ResultItem item in result.Results)
                {
                    Console.WriteLine(item.Message);
                }
                return 0;
            }
            Console.Error.WriteLine("usage: generate REF_FILE TEST_TYPE | validate CODE:EVENT:RESPONSE:ID[,...] FILE...");
            return 2;
        }
    }
}
