/*
 * Checks each response file for acknowledgements of the test's generated messages and returns one
 * found-or-missing result per message. Matching is tracked in each message's Found flag, which is
 * reset, then set while scanning the files, then read to build the report. Any exception ends
 * processing and adds an error item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace SecureMessagingConformance
{
    public class MessageResponseValidator : IMessageResponseValidator
    {
        public MessageResponseValidator() { }

        public Hl7MessageValidatorResult ValidateFiles(List<Mp6TestMessages> testMessages, string[] filesToTest)
        {
            List<ResultItem> resultsList = new List<ResultItem>();
            try
            {
                foreach (Mp6TestMessages expectedMessage in testMessages)
                {
                    // The flags live on the caller's objects, so they must be cleared before
                    // scanning.
                    expectedMessage.Found = false;
                }
                foreach (string fileName in filesToTest)
                {
                    string messages = File.ReadAllText(fileName);
                    foreach (Mp6TestMessages expectedMessage in testMessages)
                    {
                        // For example, code "RRI" and event "I12" give "RRI^I12", and response
                        // "AA" with ID "42" gives "MSA|AA|42".
                        string messageCode = expectedMessage.ExpectedMessageCode + "^" + expectedMessage.ExpectedMessageEvent;
                        string msaSegment = "MSA|" + expectedMessage.ExpectedResponse + "|" + expectedMessage.ExpectedMessageId;
                        // Both strings are searched separately across the whole file text, so they
                        // need not come from the same message.
                        if (messages.Contains(messageCode) && Regex.IsMatch(messages, Regex.Escape(msaSegment) + @"(?=[|\r\n]|$)") && !expectedMessage.Found)
                        {
                            expectedMessage.Found = true;
                            // A file credits at most one message, the first unfound match in list
                            // order.
                            break;
                        }
                    }
                }
                foreach (Mp6TestMessages expectedMessage in testMessages)
                {
                    if (expectedMessage.Found)
                        resultsList.Add(new ResultItem { Message = "Found response for " + expectedMessage.ExpectedMessageCode + "_" + expectedMessage.ExpectedMessageEvent + " with message Id: " + expectedMessage.ExpectedMessageId });
                    else
                        resultsList.Add(new ResultItem { Message = "Error: Could not find response for " + expectedMessage.ExpectedMessageCode + "_" + expectedMessage.ExpectedMessageEvent + " with message Id: " + expectedMessage.ExpectedMessageId });
                }
            }
            catch (Exception ex)
            {
                // An exception while reading files leaves only this item, because per-message
                // results are added after all files are read.
                resultsList.Add(new ResultItem { Message = "Error while processing messages. " + ex.Message });
            }
            return new Hl7MessageValidatorResult { ConformanceTest = "MP6 - Create RRI_I12 and ACK_T02 messages", TestDescription = "Check messageIds returned match messageIds for collection of generated messages", Results = resultsList };
        }
    }
}
