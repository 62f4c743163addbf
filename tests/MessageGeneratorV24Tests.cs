/*
 * Tests of the RRI^I12 answer to a REF^I12 referral, through the real generator.
 */
using System;
using System.Linq;
using Xunit;

namespace SecureMessagingConformance
{
    public class MessageGeneratorV24Tests
    {
        /// <summary>
        /// The referral has two PRD segments, the first with two provider-role repetitions, and it
        /// ends segments with CR as HL7 does.
        /// </summary>
        private const string Referral =
            "MSH|^~\\&|REFAPP|GP|SPECAPP|SPEC|20261223103000+1000||REF^I12^REF_I12|MSG0001|P|2.4|||AL|NE\r" +
            "RF1|P^Pending^HL70283|R^Routine\r" +
            "PRD|RP^Referring~CP^Consulting|Smith^John\r" +
            "PRD|RT^Referred to\r" +
            "PID|1||123^^^AUSHIC^MC||Citizen^Jane||19800101|F";

        /// <summary>Segments of the generated response, each split into fields.</summary>
        private static string[][] Generate(int testType) =>
            new MessageGeneratorV24().GenerateRriI12(Referral, testType).Split('\r').Select(s => s.Split('|')).ToArray();

        [Fact]
        public void AcceptAnswersReferralWithSwappedAddressesAndCopiedSegments()
        {
            string[][] rri = Generate(1);

            Assert.Equal(new[] { "MSH", "MSA", "RF1", "PRD", "PRD", "PID" }, rri.Select(s => s[0]));
            // MSH-1 is the field separator, so splitting on '|' puts MSH-2 at index 1. Indexes 2
            // to 5 are MSH-3 to MSH-6, and the answer swaps the sending and receiving
            // application/facility pairs.
            Assert.Equal(new[] { "SPECAPP", "SPEC", "REFAPP", "GP" }, rri[0].Skip(2).Take(4));
            Assert.EndsWith("+1000", rri[0][6]);
            // Index 8 is MSH-9 and index 9 is MSH-10, the answer's own control ID.
            Assert.Equal("RRI^I12^RRI_I12", rri[0][8]);
            Assert.True(Guid.TryParse(rri[0][9], out _));
            // MSA-2 carries the request's MSH-10, MSG0001.
            Assert.Equal("MSA|AA|MSG0001", string.Join("|", rri[1]));
            // RF1-1 moves from P^Pending to A^Accepted, while RF1-2 stays as sent.
            Assert.Equal("A^Accepted^HL70283", rri[2][1]);
            Assert.Equal("R^Routine", rri[2][2]);
            // Index 11 is RF1-11, an EI whose entity identifier and universal ID are 36-character
            // GUIDs, with the fixed namespace and type between them.
            Assert.Matches("^[0-9a-f-]{36}\\^Gatton Spec\\^[0-9a-f-]{36}\\^GUID$", rri[2][11]);
            // The provider name gains L as component 7, the name type code, with empty components
            // 3 to 6 written between.
            Assert.Equal("PRD|RP^Referring~CP^Consulting|Smith^John^^^^^L", string.Join("|", rri[3]));
            Assert.Equal("PRD|RT^Referred to", string.Join("|", rri[4]));
            Assert.Equal("PID|1||123^^^AUSHIC^MC||Citizen^Jane^^^^^L||19800101|F", string.Join("|", rri[5]));
        }

        [Theory]
        [InlineData(2, "AE", "Application Error")]
        [InlineData(3, "AR", "Application Reject")]
        public void ErrorAndRejectEchoReferralStatus(int testType, string code, string text)
        {
            string[][] rri = Generate(testType);

            // For error and reject, MSA-3 adds a text message after the echoed control ID.
            Assert.Equal("MSA|" + code + "|MSG0001|" + text, string.Join("|", rri[1]));
            Assert.Equal("RF1|P^Pending^HL70283|R^Routine", string.Join("|", rri[2]));
        }

        [Fact]
        public void UnicodeTestAcceptsAndEchoesRequestControlId()
        {
            string[][] rri = Generate(4);

            Assert.Equal("MSA|AA|MSG0001", string.Join("|", rri[1]));
            Assert.Equal("A^Accepted^HL70283", rri[2][1]);
        }

        [Fact]
        public void OtherMessageIsRefused()
        {
            // Changing MSH-9 to ADT^A01 makes the parser return a message of no known structure.
            string admit = Referral.Replace("REF^I12^REF_I12", "ADT^A01");

            // Assert.Throws passes only for exactly Exception, not a subclass.
            Exception error = Assert.Throws<Exception>(() => new MessageGeneratorV24().GenerateRriI12(admit, 1));
            Assert.Equal("Not an REF_I12", error.Message);
        }
    }
}
