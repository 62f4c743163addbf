/*
 * Stand-in for the NHapi library's HL7 v2.4 data types (NHapi.Model.V24.Datatype), which the
 * package registry here does not serve. Written from this project's calls only: each type maps
 * the member names used here to its 1-based component positions; primitives are plain nodes.
 */
using NHapi.Base.Model;

namespace NHapi.Model.V24.Datatype
{
    public class CE : Composite
    {
        /// <summary>
        /// In this stub a CE is a view over a node of the value tree, and reading a component
        /// creates it along with any empty components before it. NHapi's CE is instead built from
        /// the message it belongs to and holds all of its components from construction.
        /// </summary>
        public CE(Node node) : base(node) { }
        public Node Identifier => Part(1);
        public Node Text => Part(2);
        public Node NameOfCodingSystem => Part(3);
        public Node AlternateIdentifier => Part(4);
        public Node AlternateText => Part(5);
        public Node NameOfAlternateCodingSystem => Part(6);
    }

    public class CX : Composite
    {
        public CX(Node node) : base(node) { }
        public Node ID => Part(1);
        public Node CheckDigit => Part(2);
        public Node CodeIdentifyingTheCheckDigitSchemeEmployed => Part(3);
        public HD AssigningAuthority => new HD(Part(4));
        public Node IdentifierTypeCode => Part(5);
        public HD AssigningFacility => new HD(Part(6));
    }

    public class EI : Composite
    {
        public EI(Node node) : base(node) { }
        public Node EntityIdentifier => Part(1);
        public Node NamespaceID => Part(2);
        public Node UniversalID => Part(3);
        public Node UniversalIDType => Part(4);
    }

    public class HD : Composite
    {
        public HD(Node node) : base(node) { }
        public Node NamespaceID => Part(1);
        public Node UniversalID => Part(2);
        public Node UniversalIDType => Part(3);
    }

    public class FN : Composite
    {
        public FN(Node node) : base(node) { }
        public Node Surname => Part(1);
        public Node OwnSurnamePrefix => Part(2);
        public Node OwnSurname => Part(3);
        public Node SurnamePrefixFromPartnerSpouse => Part(4);
        public Node SurnameFromPartnerSpouse => Part(5);
    }

    public class TS : Composite
    {
        public TS(Node node) : base(node) { }
        public Node TimeOfAnEvent => Part(1);
        public Node DegreeOfPrecision => Part(2);
    }

    /// <summary>Date range (DR), as in XPN's name validity range.</summary>
    public class DR : Composite
    {
        public DR(Node node) : base(node) { }
        public TS RangeStartDateTime => new TS(Part(1));
        public TS RangeEndDateTime => new TS(Part(2));
    }

    public class PI : Composite
    {
        public PI(Node node) : base(node) { }
        public Node IDNumber => Part(1);
        public Node TypeOfIDNumber => Part(2);
        public Node OtherQualifyingInfo => Part(3);
    }

    public class PL : Composite
    {
        public PL(Node node) : base(node) { }
        public Node PointOfCare => Part(1);
        public Node Room => Part(2);
        public Node Bed => Part(3);
        public HD Facility => new HD(Part(4));
        public Node LocationStatus => Part(5);
        public Node PersonLocationType => Part(6);
        public Node Building => Part(7);
        public Node Floor => Part(8);
        public Node LocationDescription => Part(9);
    }

    /// <summary>Street address (SAD), the first component of XAD.</summary>
    public class SAD : Composite
    {
        public SAD(Node node) : base(node) { }
        public Node StreetOrMailingAddress => Part(1);
        public Node StreetName => Part(2);
        public Node DwellingNumber => Part(3);
    }

    public class XAD : Composite
    {
        public XAD(Node node) : base(node) { }
        public SAD StreetAddress => new SAD(Part(1));
        public Node OtherDesignation => Part(2);
        public Node City => Part(3);
        public Node StateOrProvince => Part(4);
        public Node ZipOrPostalCode => Part(5);
        public Node Country => Part(6);
        public Node AddressType => Part(7);
        public Node OtherGeographicDesignation => Part(8);
        public Node CountyParishCode => Part(9);
        public Node CensusTract => Part(10);
        public Node AddressRepresentationCode => Part(11);
    }

    public class XPN : Composite
    {
        public XPN(Node node) : base(node) { }
        public FN FamilyName => new FN(Part(1));
        public Node GivenName => Part(2);
        public Node SecondAndFurtherGivenNamesOrInitialsThereof => Part(3);
        public Node SuffixEgJRorIII => Part(4);
        public Node PrefixEgDR => Part(5);
        public Node DegreeEgMD => Part(6);
        public Node NameTypeCode => Part(7);
        public Node NameRepresentationCode => Part(8);
        public CE NameContext => new CE(Part(9));
        public DR NameValidityRange => new DR(Part(10));
        public Node NameAssemblyOrder => Part(11);
    }

    public class XTN : Composite
    {
        public XTN(Node node) : base(node) { }
        public Node Get9999999X99999CAnyText => Part(1);
        public Node TelecommunicationUseCode => Part(2);
        public Node TelecommunicationEquipmentType => Part(3);
        public Node EmailAddress => Part(4);
        public Node CountryCode => Part(5);
        public Node AreaCityCode => Part(6);
        public Node PhoneNumber => Part(7);
        public Node Extension => Part(8);
        public Node AnyText => Part(9);
    }

    /// <summary>Message type (MSG), MSH-9.</summary>
    public class MSG : Composite
    {
        public MSG(Node node) : base(node) { }
        public Node MessageType => Part(1);
        public Node TriggerEvent => Part(2);
        public Node MessageStructure => Part(3);
    }

    /// <summary>Processing type (PT), MSH-11.</summary>
    public class PT : Composite
    {
        public PT(Node node) : base(node) { }
        public Node ProcessingID => Part(1);
    }

    /// <summary>Version identifier (VID), MSH-12.</summary>
    public class VID : Composite
    {
        public VID(Node node) : base(node) { }
        public Node VersionID => Part(1);
        public CE InternationalizationCode => new CE(Part(2));
        public CE InternationalVersionID => new CE(Part(3));
    }
}
