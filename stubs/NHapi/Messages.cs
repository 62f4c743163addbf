/*
 * Stand-in for the NHapi library's HL7 v2.4 messages (NHapi.Model.V24.Message), which the package
 * registry here does not serve. Written from this project's calls only: each message names its
 * segment order and gives its segments by name.
 */
using System.Linq;
using NHapi.Base.Model;
using NHapi.Model.V24.Segment;

namespace NHapi.Model.V24.Message
{
    /// <summary>Referral request: MSH, RF1, any number of PRD, PID.</summary>
    public class REF_I12 : HL7Message
    {
        protected override string[] StructureOrder => new[] { "MSH", "RF1", "PRD", "PID" };
        public MSH MSH => new MSH(Segment("MSH", 0));
        public RF1 RF1 => new RF1(Segment("RF1", 0));
        public PRD[] PRDs => Enumerable.Range(0, Count("PRD")).Select(i => new PRD(Segment("PRD", i))).ToArray();
        public PID PID => new PID(Segment("PID", 0));
    }

    /// <summary>Referral response: MSH, MSA, then the response group's RF1, PRDs and PID.</summary>
    public class RRI_I12 : HL7Message
    {
        protected override string[] StructureOrder => new[] { "MSH", "MSA", "RF1", "PRD", "PID" };
        public MSH MSH => new MSH(Segment("MSH", 0));
        public MSA MSA => new MSA(Segment("MSA", 0));
        public RRI_I12_RESPONSE RESPONSE_SG => new RRI_I12_RESPONSE(this);
    }

    /// <summary>The RF1, PRD and PID segments of an RRI_I12, held in that message.</summary>
    public class RRI_I12_RESPONSE
    {
        private readonly RRI_I12 _message;

        internal RRI_I12_RESPONSE(RRI_I12 message)
        {
            _message = message;
        }

        public RF1 RF1 => new RF1(_message.Segment("RF1", 0));
        public PRD GetPRD(int i) => new PRD(_message.Segment("PRD", i));
        public PID PID => new PID(_message.Segment("PID", 0));
    }
}
