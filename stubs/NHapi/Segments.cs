/*
 * Stand-in for the NHapi library's HL7 v2.4 segments (NHapi.Model.V24.Segment), which the package
 * registry here does not serve. Written from this project's calls only: each segment maps the
 * member names used here to its 1-based field positions. GetX() returns the repetitions a field
 * holds; GetX(i) returns repetition i, creating it when missing.
 */
using NHapi.Base.Model;
using NHapi.Model.V24.Datatype;

namespace NHapi.Model.V24.Segment
{
    public class MSH : Composite
    {
        /// <summary>
        /// Here a segment wraps a node of the value tree, whereas NHapi builds its MSH from a
        /// parent group and a model class factory.
        /// </summary>
        public MSH(Node node) : base(node) { }
        public Node FieldSeparator => Field(1);
        public Node EncodingCharacters => Field(2);
        public HD SendingApplication => new HD(Field(3));
        public HD SendingFacility => new HD(Field(4));
        public HD ReceivingApplication => new HD(Field(5));
        public HD ReceivingFacility => new HD(Field(6));
        public TS DateTimeOfMessage => new TS(Field(7));
        public MSG MessageType => new MSG(Field(9));
        public Node MessageControlID => Field(10);
        public PT ProcessingID => new PT(Field(11));
        public VID VersionID => new VID(Field(12));
        public Node AcceptAcknowledgmentType => Field(15);
        public Node ApplicationAcknowledgmentType => Field(16);
        public Node CountryCode => Field(17);
        public Node GetCharacterSet(int i) => Field(18, i);
        public CE PrincipalLanguageOfMessage => new CE(Field(19));
    }

    public class MSA : Composite
    {
        public MSA(Node node) : base(node) { }
        public Node AcknowledgementCode => Field(1);
        public Node MessageControlID => Field(2);
        public Node TextMessage => Field(3);
        public CE ErrorCondition => new CE(Field(6));
    }

    public class RF1 : Composite
    {
        public RF1(Node node) : base(node) { }
        public CE ReferralStatus => new CE(Field(1));
        public CE ReferralPriority => new CE(Field(2));
        public CE ReferralType => new CE(Field(3));
        public CE[] GetReferralDisposition() => Repetitions(4, n => new CE(n));
        /// <summary>
        /// In this stub, asking for repetition i creates it and every missing repetition before it.
        /// NHapi throws when i is past the next new repetition.
        /// </summary>
        public CE GetReferralDisposition(int i) => new CE(Field(4, i));
        public CE ReferralCategory => new CE(Field(5));
        public EI OriginatingReferralIdentifier => new EI(Field(6));
        public TS EffectiveDate => new TS(Field(7));
        public TS ExpirationDate => new TS(Field(8));
        public TS ProcessDate => new TS(Field(9));
        public CE[] GetReferralReason() => Repetitions(10, n => new CE(n));
        public CE GetReferralReason(int i) => new CE(Field(10, i));
        public EI GetExternalReferralIdentifier(int i) => new EI(Field(11, i));
    }

    public class PRD : Composite
    {
        public PRD(Node node) : base(node) { }
        public CE[] GetProviderRole() => Repetitions(1, n => new CE(n));
        public CE GetProviderRole(int i) => new CE(Field(1, i));
        public XPN[] GetProviderName() => Repetitions(2, n => new XPN(n));
        public XPN GetProviderName(int i) => new XPN(Field(2, i));
        public XAD[] GetProviderAddress() => Repetitions(3, n => new XAD(n));
        public XAD GetProviderAddress(int i) => new XAD(Field(3, i));
        public PL ProviderLocation => new PL(Field(4));
        public XTN[] GetProviderCommunicationInformation() => Repetitions(5, n => new XTN(n));
        public XTN GetProviderCommunicationInformation(int i) => new XTN(Field(5, i));
        public CE PreferredMethodOfContact => new CE(Field(6));
        public PI[] GetProviderIdentifiers() => Repetitions(7, n => new PI(n));
        public PI GetProviderIdentifiers(int i) => new PI(Field(7, i));
        public TS EffectiveStartDateOfProviderRole => new TS(Field(8));
        public TS EffectiveEndDateOfProviderRole => new TS(Field(9));
    }

    public class PID : Composite
    {
        public PID(Node node) : base(node) { }
        public Node SetIDPID => Field(1);
        public CX PatientID => new CX(Field(2));
        public CX[] GetPatientIdentifierList() => Repetitions(3, n => new CX(n));
        public CX GetPatientIdentifierList(int i) => new CX(Field(3, i));
        public CX[] GetAlternatePatientIDPID() => Repetitions(4, n => new CX(n));
        public CX GetAlternatePatientIDPID(int i) => new CX(Field(4, i));
        public XPN[] GetPatientName() => Repetitions(5, n => new XPN(n));
        public XPN GetPatientName(int i) => new XPN(Field(5, i));
        public XPN[] GetMotherSMaidenName() => Repetitions(6, n => new XPN(n));
        public XPN GetMotherSMaidenName(int i) => new XPN(Field(6, i));
        public TS DateTimeOfBirth => new TS(Field(7));
        public Node AdministrativeSex => Field(8);
        public XPN[] GetPatientAlias() => Repetitions(9, n => new XPN(n));
        public XPN GetPatientAlias(int i) => new XPN(Field(9, i));
        public CE[] GetRace() => Repetitions(10, n => new CE(n));
        public CE GetRace(int i) => new CE(Field(10, i));
        public XAD[] GetPatientAddress() => Repetitions(11, n => new XAD(n));
        public XAD GetPatientAddress(int i) => new XAD(Field(11, i));
    }
}
