/*
 * Builds an HL7 v2.4 RRI^I12 referral response from an incoming REF^I12 referral using NHapi.
 * GenerateRriI12 parses the pipe-delimited request and creates a fresh response in the _rriMessage
 * field. It then fills the response's MSH, MSA, RF1, each PRD and the PID segment in turn, and
 * encodes the result back to pipe-delimited text. Each Create method reads one request segment and
 * writes the matching response segment, using the map helpers to copy HL7 data types component by
 * component. The testType argument picks the outcome: 1 and 4 accept the referral, while 2 and 3
 * send an error or reject acknowledgement and echo the request's referral status.
 */
using System;
using NHapi.Model.V24.Segment;
using NHapi.Model.V24.Message;
using NHapi.Base.Parser;
using System.Globalization;
using NHapi.Base.Model;
using NHapi.Model.V24.Datatype;

namespace SecureMessagingConformance
{
    public class MessageGeneratorV24 : IMessageGeneratorV24
    {
        /// <summary>
        /// Response being built by the current GenerateRriI12 call. Every Create method writes into
        /// it, so it must be assigned before they run, and each call replaces it with a new
        /// message.
        /// </summary>
        RRI_I12 _rriMessage;

        /// <summary>
        /// Returns the encoded RRI^I12 text for one REF^I12 request. testType 1 or 4 gives an
        /// accept, 2 an application error and 3 a reject; any other value leaves the MSA
        /// acknowledgement code empty and copies the request's referral status. Throws when the
        /// text parses to a different message structure; parse errors from PipeParser are not
        /// caught here.
        /// </summary>
        public string GenerateRriI12(string refMessage, int testType) 
        {
            // Parse the message
            PipeParser pipeParser = new PipeParser();
            // The as cast yields null when the text parses as some other message structure, which
            // the check below turns into an exception.
            REF_I12 refMsg = pipeParser.Parse(refMessage) as REF_I12;
            if (refMsg == null)
            {
                throw new Exception("Not an REF_I12");
            }
            // A fresh message per call keeps fields from an earlier request out of this response.
            _rriMessage = new RRI_I12();

            // MSH
            CreateMshSegment(refMsg.MSH, "RRI");

            // MSA
            CreateMsaSegment(refMsg.MSH, testType);

            // RF1
            CreateRf1Segment(refMsg.RF1, testType);

            // PRD (repeatable)
            for (int i = 0; i < refMsg.PRDs.Length; i++)
            {
                // The index keeps each response PRD at the same repetition position as its source,
                // so provider order is preserved.
                CreatePrdSegment(refMsg.PRDs[i], i);
            }

            // PID
            CreatePidSegment(refMsg.PID);

            // The encoded response uses '|' as field separator, matching the value set in MSH-1.
            return PipeParser.Encode(_rriMessage, new EncodingCharacters('|', null));
        }

        /// <summary>
        /// Fills the response MSH from the request's MSH. messageType is the response type, such as
        /// "RRI", and the trigger event is taken from the request.
        /// </summary>
        private void CreateMshSegment(MSH msh, string messageType)
        {
            // populate outgoing MSH
            MSH mshNew = _rriMessage.MSH;
            mshNew.FieldSeparator.Value = @"|";
            mshNew.EncodingCharacters.Value = @"^~\&";
            // Sender and receiver are swapped so the reply is addressed back to the application
            // and facility that sent the referral.
            mapHD(mshNew.SendingApplication, msh.ReceivingApplication);
            mapHD(mshNew.SendingFacility, msh.ReceivingFacility);
            mapHD(mshNew.ReceivingApplication, msh.SendingApplication);
            mapHD(mshNew.ReceivingFacility, msh.SendingFacility);
            // Current local time, with the zone offset taken from the request's timestamp when it
            // has one.
            mshNew.DateTimeOfMessage.TimeOfAnEvent.Value = GetCurrentTimeStamp(msh.DateTimeOfMessage.TimeOfAnEvent.Value);
            // Each response gets its own control ID; the request's ID is echoed in MSA instead.
            mshNew.MessageControlID.Value = Guid.NewGuid().ToString();
            mshNew.MessageType.MessageType.Value = messageType;
            mshNew.MessageType.TriggerEvent.Value = msh.MessageType.TriggerEvent.Value;
            // For messageType "RRI" and trigger "I12" this yields "RRI_I12".
            mshNew.MessageType.MessageStructure.Value = messageType + "_" + msh.MessageType.TriggerEvent.Value;
            mshNew.VersionID.VersionID.Value = msh.VersionID.VersionID.Value;
            mapCE(mshNew.VersionID.InternationalizationCode, msh.VersionID.InternationalizationCode);
            // Fixed identifier with coding system "L"; unlike the rest of VersionID, it is not
            // copied from the request.
            mshNew.VersionID.InternationalVersionID.Identifier.Value = "HL7AU-OO-REF-SIMPLIFIED-201706/RRI";
            mshNew.VersionID.InternationalVersionID.NameOfCodingSystem.Value = "L";
            mshNew.ProcessingID.ProcessingID.Value = msh.ProcessingID.ProcessingID.Value;
            // AL asks for both accept and application acknowledgements in all cases.
            mshNew.AcceptAcknowledgmentType.Value = "AL";
            mshNew.ApplicationAcknowledgmentType.Value = "AL";
            mshNew.CountryCode.Value = "AUS";
            mshNew.GetCharacterSet(0).Value = "ASCII";
            mapCE(mshNew.PrincipalLanguageOfMessage, msh.PrincipalLanguageOfMessage);
        }

        /// <summary>
        /// Sets MSA from the request's control ID and the test type. Values other than 1 to 4 match
        /// no case and leave the acknowledgement code, text and error condition unset.
        /// </summary>
        private void CreateMsaSegment(MSH msh, int testType)
        {
            MSA msaNew = _rriMessage.MSA;
            msaNew.MessageControlID.Value = msh.MessageControlID.Value;

            switch (testType)
            {
                case 1: //AA
                    msaNew.AcknowledgementCode.Value = @"AA";
                    break;
                case 2: //AE
                    msaNew.AcknowledgementCode.Value = @"AE";
                    msaNew.TextMessage.Value = "Application Error";
                    // Error condition identifier and text are written as empty strings for the
                    // error and reject cases.
                    msaNew.ErrorCondition.Identifier.Value = "";
                    msaNew.ErrorCondition.Text.Value = "";
                    break;
                case 3: //AR
                    msaNew.AcknowledgementCode.Value = @"AR";
                    msaNew.TextMessage.Value = "Application Reject";
                    msaNew.ErrorCondition.Identifier.Value = "";
                    msaNew.ErrorCondition.Text.Value = "";
                    break;

                case 4:  //Unicode Message Test - AA
                    msaNew.AcknowledgementCode.Value = @"AA";
                    break;
            }
        }

        /// <summary>
        /// Copies the request's RF1 into the response. For accept tests (1 and 4) the status is set
        /// to accepted and a new external referral identifier is added; otherwise the request's own
        /// status is echoed.
        /// </summary>
        private void CreateRf1Segment(RF1 rf1, int testType)
        {
            RF1 rf1New = _rriMessage.RESPONSE_SG.RF1;
            if (testType == 1
                || testType == 4)
            {
                rf1New.ReferralStatus.Identifier.Value = "A";
                rf1New.ReferralStatus.Text.Value = "Accepted";
                rf1New.ReferralStatus.NameOfCodingSystem.Value = "HL70283";
            }
            else
            {
                mapCE(rf1New.ReferralStatus, rf1.ReferralStatus);
            }
            mapCE(rf1New.ReferralPriority, rf1.ReferralPriority);
            mapCE(rf1New.ReferralType, rf1.ReferralType);
            // Only the first repetition of disposition is copied, and only if the request has one;
            // the same holds for referral reason below.
            if (rf1.GetReferralDisposition().Length > 0)
            {
                mapCE(rf1New.GetReferralDisposition(0), rf1.GetReferralDisposition(0));
            }
            mapCE(rf1New.ReferralCategory, rf1.ReferralCategory);
            mapEI(rf1New.OriginatingReferralIdentifier, rf1.OriginatingReferralIdentifier);
            mapTS(rf1New.EffectiveDate, rf1.EffectiveDate);
            mapTS(rf1New.ExpirationDate, rf1.ExpirationDate);
            mapTS(rf1New.ProcessDate, rf1.ProcessDate);
            if (rf1.GetReferralReason().Length > 0)
            {
                mapCE(rf1New.GetReferralReason(0), rf1.GetReferralReason(0));
            }
            if (testType == 1 
                || testType == 4)
            {
                // Entity and universal IDs are two separate new GUIDs, so they differ from each
                // other and from the MSH control ID.
                rf1New.GetExternalReferralIdentifier(0).EntityIdentifier.Value = Guid.NewGuid().ToString();
                rf1New.GetExternalReferralIdentifier(0).NamespaceID.Value = "Gatton Spec";
                rf1New.GetExternalReferralIdentifier(0).UniversalID.Value = Guid.NewGuid().ToString();
                rf1New.GetExternalReferralIdentifier(0).UniversalIDType.Value = "GUID";
            }
        }

        /// <summary>
        /// Copies one request PRD into response repetition i. Each repeating field carries over at
        /// most its first three repetitions, and a fourth or later one is dropped. The nested
        /// checks test Length each time, so a field with two repetitions copies indexes 0 and 1
        /// only.
        /// </summary>
        private void CreatePrdSegment(PRD prd, int i)
        {
            PRD prdNew = _rriMessage.RESPONSE_SG.GetPRD(i);
            if (prd.GetProviderRole().Length > 0)
            {
                mapCE(prdNew.GetProviderRole(0), prd.GetProviderRole(0));
                if (prd.GetProviderRole().Length > 1)
                {
                    mapCE(prdNew.GetProviderRole(1), prd.GetProviderRole(1));
                }
                if (prd.GetProviderRole().Length > 2)
                {
                    mapCE(prdNew.GetProviderRole(2), prd.GetProviderRole(2));
                }
            }
            if (prd.GetProviderName().Length > 0)
            {
                mapXPN(prdNew.GetProviderName(0), prd.GetProviderName(0));
                if (prd.GetProviderName().Length > 1)
                {
                    mapXPN(prdNew.GetProviderName(1), prd.GetProviderName(1));
                }
                if (prd.GetProviderName().Length > 2)
                {
                    mapXPN(prdNew.GetProviderName(2), prd.GetProviderName(2));
                }
            }
            if (prd.GetProviderAddress().Length > 0)
            {
                mapXAD(prdNew.GetProviderAddress(0), prd.GetProviderAddress(0));
                if (prd.GetProviderAddress().Length > 1)
                {
                    mapXAD(prdNew.GetProviderAddress(1), prd.GetProviderAddress(1));
                }
                if (prd.GetProviderAddress().Length > 2)
                {
                    mapXAD(prdNew.GetProviderAddress(2), prd.GetProviderAddress(2));
                }
            }
            // Single-value fields are copied directly with no presence check; an empty source
            // yields empty target components.
            mapPL(prdNew.ProviderLocation, prd.ProviderLocation);
            if (prd.GetProviderCommunicationInformation().Length > 0)
            {
                mapXTN(prdNew.GetProviderCommunicationInformation(0), prd.GetProviderCommunicationInformation(0));
                if (prd.GetProviderCommunicationInformation().Length > 1)
                {
                    mapXTN(prdNew.GetProviderCommunicationInformation(1), prd.GetProviderCommunicationInformation(1));
                }
                if (prd.GetProviderCommunicationInformation().Length > 2)
                {
                    mapXTN(prdNew.GetProviderCommunicationInformation(2), prd.GetProviderCommunicationInformation(2));
                }
            }
            mapCE(prdNew.PreferredMethodOfContact, prd.PreferredMethodOfContact);
            if (prd.GetProviderIdentifiers().Length > 0)
            {
                mapPI(prdNew.GetProviderIdentifiers(0), prd.GetProviderIdentifiers(0));
                if (prd.GetProviderIdentifiers().Length > 1)
                {
                    mapPI(prdNew.GetProviderIdentifiers(1), prd.GetProviderIdentifiers(1));
                }
                if (prd.GetProviderIdentifiers().Length > 2)
                {
                    mapPI(prdNew.GetProviderIdentifiers(2), prd.GetProviderIdentifiers(2));
                }
            }
            mapTS(prdNew.EffectiveStartDateOfProviderRole, prd.EffectiveStartDateOfProviderRole);
            mapTS(prdNew.EffectiveEndDateOfProviderRole, prd.EffectiveEndDateOfProviderRole);
        }

        /// <summary>
        /// Copies the patient's identifiers, names, birth date, sex, aliases, race and addresses
        /// into the response PID. Repeating lists keep at most three repetitions, while mother's
        /// maiden name and race keep only the first.
        /// </summary>
        private void CreatePidSegment(PID pid)
        {
            PID pidNew = _rriMessage.RESPONSE_SG.PID;
            pidNew.SetIDPID.Value = pid.SetIDPID.Value;
            mapCX(pidNew.PatientID, pid.PatientID);
            if (pid.GetPatientIdentifierList().Length > 0)
            {
                mapCX(pidNew.GetPatientIdentifierList(0), pid.GetPatientIdentifierList(0));
                if (pid.GetPatientIdentifierList().Length > 1)
                {
                    mapCX(pidNew.GetPatientIdentifierList(1), pid.GetPatientIdentifierList(1));
                }
                if (pid.GetPatientIdentifierList().Length > 2)
                {
                    mapCX(pidNew.GetPatientIdentifierList(2), pid.GetPatientIdentifierList(2));
                }
            }
            if (pid.GetAlternatePatientIDPID().Length > 0)
            {
                mapCX(pidNew.GetAlternatePatientIDPID(0), pid.GetAlternatePatientIDPID(0));
                if (pid.GetAlternatePatientIDPID().Length > 1)
                {
                    mapCX(pidNew.GetAlternatePatientIDPID(1), pid.GetAlternatePatientIDPID(1));
                }
                if (pid.GetAlternatePatientIDPID().Length > 2)
                {
                    mapCX(pidNew.GetAlternatePatientIDPID(2), pid.GetAlternatePatientIDPID(2));
                }
            }
            if (pid.GetPatientName().Length > 0)
            {
                mapXPN(pidNew.GetPatientName(0), pid.GetPatientName(0));
                if (pid.GetPatientName().Length > 1)
                {
                    mapXPN(pidNew.GetPatientName(1), pid.GetPatientName(1));
                }
                if (pid.GetPatientName().Length > 2)
                {
                    mapXPN(pidNew.GetPatientName(2), pid.GetPatientName(2));
                }
            }
            if (pid.GetMotherSMaidenName().Length > 0)
            {
                mapXPN(pidNew.GetMotherSMaidenName(0), pid.GetMotherSMaidenName(0));
            }
            mapTS(pidNew.DateTimeOfBirth, pid.DateTimeOfBirth);
            pidNew.AdministrativeSex.Value = pid.AdministrativeSex.Value;
            if (pid.GetPatientAlias().Length > 0)
            {
                mapXPN(pidNew.GetPatientAlias(0), pid.GetPatientAlias(0));
                if (pid.GetPatientAlias().Length > 1)
                {
                    mapXPN(pidNew.GetPatientAlias(1), pid.GetPatientAlias(1));
                }
                if (pid.GetPatientAlias().Length > 2)
                {
                    mapXPN(pidNew.GetPatientAlias(2), pid.GetPatientAlias(2));
                }
            }
            if (pid.GetRace().Length > 0)
            {
                mapCE(pidNew.GetRace(0), pid.GetRace(0));
            }
            if (pid.GetPatientAddress().Length > 0)
            {
                mapXAD(pidNew.GetPatientAddress(0), pid.GetPatientAddress(0));
                if (pid.GetPatientAddress().Length > 1)
                {
                    mapXAD(pidNew.GetPatientAddress(1), pid.GetPatientAddress(1));
                }
                if (pid.GetPatientAddress().Length > 2)
                {
                    mapXAD(pidNew.GetPatientAddress(2), pid.GetPatientAddress(2));
                }
            }
        }

        /// <summary>
        /// Builds a timestamp in the form yyyyMMddHHmmss plus a four-digit signed zone offset. The
        /// local offset is used unless messTime contains a sign; in that case the sign and the four
        /// characters after it are reused, so a request time ending "+1000" gives "+1000" whatever
        /// the local zone. messTime must not be null, and at least four characters must follow the
        /// sign or Substring throws.
        /// </summary>
        private static string GetCurrentTimeStamp(string messTime)
        {
            string ret = DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture).Replace(":", "");
            // zzz gives a form like "+10:00"; removing the colon gives "+1000", the same shape as
            // an offset read from messTime.
            string timeZone = DateTime.Now.ToString("zzz", CultureInfo.InvariantCulture).Replace(":", "");
            if (messTime.Contains("+"))
            {
                timeZone = messTime.Substring(messTime.IndexOf("+"), 5);
            }
            // Checked after the plus sign, so a value holding both takes the offset from the first
            // minus.
            if (messTime.Contains("-"))
            {
                timeZone = messTime.Substring(messTime.IndexOf("-"), 5);
            }

            return ret + timeZone;
        }

        /// <summary>
        /// Copies all six CE components one by one; repetitions are chosen by the callers.
        /// </summary>
        private void mapCE(CE ceTo, CE ceFrom)
        {
            ceTo.AlternateIdentifier.Value = ceFrom.AlternateIdentifier.Value;
            ceTo.AlternateText.Value = ceFrom.AlternateText.Value;
            ceTo.Identifier.Value = ceFrom.Identifier.Value;
            ceTo.NameOfAlternateCodingSystem.Value = ceFrom.NameOfAlternateCodingSystem.Value;
            ceTo.NameOfCodingSystem.Value = ceFrom.NameOfCodingSystem.Value;
            ceTo.Text.Value = ceFrom.Text.Value;
        }

        /// <summary>
        /// Copies the CX components, including both HD authorities through mapHD.
        /// </summary>
        private void mapCX(CX cxTo, CX cxFrom)
        {
            mapHD(cxTo.AssigningAuthority, cxFrom.AssigningAuthority);
            mapHD(cxTo.AssigningFacility, cxFrom.AssigningFacility);
            cxTo.CheckDigit.Value = cxFrom.CheckDigit.Value;
            cxTo.CodeIdentifyingTheCheckDigitSchemeEmployed.Value = cxFrom.CodeIdentifyingTheCheckDigitSchemeEmployed.Value;
            cxTo.ID.Value = cxFrom.ID.Value;
            cxTo.IdentifierTypeCode.Value = cxFrom.IdentifierTypeCode.Value;
        }

        private void mapEI(EI eiTo, EI eiFrom)
        {
            eiTo.EntityIdentifier.Value = eiFrom.EntityIdentifier.Value;
            eiTo.NamespaceID.Value = eiFrom.NamespaceID.Value;
            eiTo.UniversalID.Value = eiFrom.UniversalID.Value;
            eiTo.UniversalIDType.Value = eiFrom.UniversalIDType.Value;
        }

        private void mapFN(FN fnTo, FN fnFrom)
        {
            fnTo.OwnSurname.Value = fnFrom.OwnSurname.Value;
            fnTo.OwnSurnamePrefix.Value = fnFrom.OwnSurnamePrefix.Value;
            fnTo.Surname.Value = fnFrom.Surname.Value;
            fnTo.SurnameFromPartnerSpouse.Value = fnFrom.SurnameFromPartnerSpouse.Value;
            fnTo.SurnamePrefixFromPartnerSpouse.Value = fnFrom.SurnamePrefixFromPartnerSpouse.Value;
        }

        private void mapHD(HD hdTo, HD hdFrom)
        {
            hdTo.NamespaceID.Value = hdFrom.NamespaceID.Value;
            hdTo.UniversalID.Value = hdFrom.UniversalID.Value;
            hdTo.UniversalIDType.Value = hdFrom.UniversalIDType.Value;
        }

        /// <summary>
        /// Copies each PL component, with the facility HD copied through mapHD.
        /// </summary>
        private void mapPL(PL plTo, PL plFrom)
        {
            plTo.Bed.Value = plFrom.Bed.Value;
            plTo.Building.Value = plFrom.Building.Value;
            mapHD(plTo.Facility, plFrom.Facility);
            plTo.Floor.Value = plFrom.Floor.Value;
            plTo.LocationDescription.Value = plFrom.LocationDescription.Value;
            plTo.LocationStatus.Value = plFrom.LocationStatus.Value;
            plTo.PersonLocationType.Value = plFrom.PersonLocationType.Value;
            plTo.PointOfCare.Value = plFrom.PointOfCare.Value;
            plTo.Room.Value = plFrom.Room.Value;
        }

        private void mapTS(TS tsTo, TS tsFrom)
        {
            tsTo.TimeOfAnEvent.Value = tsFrom.TimeOfAnEvent.Value;
            tsTo.DegreeOfPrecision.Value = tsFrom.DegreeOfPrecision.Value;
        }

        private void mapPI(PI piTo, PI piFrom)
        {
            piTo.IDNumber.Value = piFrom.IDNumber.Value;
            piTo.OtherQualifyingInfo.Value = piFrom.OtherQualifyingInfo.Value;
            piTo.TypeOfIDNumber.Value = piFrom.TypeOfIDNumber.Value;
        }

        private void mapXAD(XAD xadTo, XAD xadFrom)
        {
            xadTo.AddressRepresentationCode.Value = xadFrom.AddressRepresentationCode.Value;
            xadTo.AddressType.Value = xadFrom.AddressType.Value;
            xadTo.CensusTract.Value = xadFrom.CensusTract.Value;
            xadTo.City.Value = xadFrom.City.Value;
            // A null, empty or whitespace-only country becomes "AUS", so every copied address
            // carries a country.
            xadTo.Country.Value = !string.IsNullOrWhiteSpace(xadFrom.Country.Value) ? xadFrom.Country.Value : "AUS";
            xadTo.CountyParishCode.Value = xadFrom.CountyParishCode.Value;
            xadTo.OtherDesignation.Value = xadFrom.OtherDesignation.Value;
            // A blank other geographic designation is filled with "0".
            xadTo.OtherGeographicDesignation.Value = !string.IsNullOrWhiteSpace(xadFrom.OtherGeographicDesignation.Value) ? xadFrom.OtherGeographicDesignation.Value : "0";
            xadTo.StateOrProvince.Value = xadFrom.StateOrProvince.Value;
            xadTo.StreetAddress.DwellingNumber.Value = xadFrom.StreetAddress.DwellingNumber.Value;
            xadTo.StreetAddress.StreetName.Value = xadFrom.StreetAddress.StreetName.Value;
            xadTo.StreetAddress.StreetOrMailingAddress.Value = xadFrom.StreetAddress.StreetOrMailingAddress.Value;
            xadTo.ZipOrPostalCode.Value = xadFrom.ZipOrPostalCode.Value;
        }

        private void mapXPN(XPN xpnTo, XPN xpnFrom)
        {
            xpnTo.DegreeEgMD.Value = xpnFrom.DegreeEgMD.Value;
            // Family name goes through mapFN, which copies its surname parts.
            mapFN(xpnTo.FamilyName, xpnFrom.FamilyName);
            xpnTo.GivenName.Value = xpnFrom.GivenName.Value;
            xpnTo.NameAssemblyOrder.Value = xpnFrom.NameAssemblyOrder.Value;
            mapCE(xpnTo.NameContext, xpnFrom.NameContext);
            xpnTo.NameRepresentationCode.Value = xpnFrom.NameRepresentationCode.Value;
            // A blank name type code defaults to "L"; any other value is copied unchanged.
            xpnTo.NameTypeCode.Value = !string.IsNullOrWhiteSpace(xpnFrom.NameTypeCode.Value) ? xpnFrom.NameTypeCode.Value : "L";
            mapTS(xpnTo.NameValidityRange.RangeEndDateTime, xpnFrom.NameValidityRange.RangeEndDateTime);
            mapTS(xpnTo.NameValidityRange.RangeStartDateTime, xpnFrom.NameValidityRange.RangeStartDateTime);
            xpnTo.PrefixEgDR.Value = xpnFrom.PrefixEgDR.Value;
            xpnTo.SecondAndFurtherGivenNamesOrInitialsThereof.Value = xpnFrom.SecondAndFurtherGivenNamesOrInitialsThereof.Value;
            xpnTo.SuffixEgJRorIII.Value = xpnFrom.SuffixEgJRorIII.Value;
        }

        private void mapXTN(XTN xtnTo, XTN xtnFrom)
        {
            xtnTo.AnyText.Value = xtnFrom.AnyText.Value;
            xtnTo.AreaCityCode.Value = xtnFrom.AreaCityCode.Value;
            xtnTo.CountryCode.Value = xtnFrom.CountryCode.Value;
            xtnTo.EmailAddress.Value = xtnFrom.EmailAddress.Value;
            xtnTo.Extension.Value = xtnFrom.Extension.Value;
            xtnTo.Get9999999X99999CAnyText.Value = xtnFrom.Get9999999X99999CAnyText.Value;
            xtnTo.PhoneNumber.Value = xtnFrom.PhoneNumber.Value;
            xtnTo.TelecommunicationEquipmentType.Value = xtnFrom.TelecommunicationEquipmentType.Value;
            xtnTo.TelecommunicationUseCode.Value = xtnFrom.TelecommunicationUseCode.Value;
        }
    }
}
