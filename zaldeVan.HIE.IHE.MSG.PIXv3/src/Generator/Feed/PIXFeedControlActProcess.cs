/*
 * Builds the control act process of a PIX v3 patient feed (PRPA_IN201301UV02) from a
 * PatientInfoModel. SetControlActProcess stores the model in Patient first, because every private
 * builder reads that field instead of taking parameters. It then builds the tree top-down: one
 * subject, its registration event, the patient with person data and provider organization, and the
 * custodian. Values pass through the base class helpers, which leave an element null when its
 * input is empty. Patient, Patient.LocalId and Patient.Organization must be non-null, or the
 * builders throw.
 */
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.Model.PIXv3.STD;
using System.Collections.Generic;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Feed
{
    internal class PIXFeedControlActProcess : PIXCommonDataTypeMethod
    {
        #region 변수
        private PatientInfoModel patient;
        /// <summary>
        /// 환자 정보를 가져오고, 설정하는 변수
        /// </summary>
        public PatientInfoModel Patient { get { return patient; } set { patient = value; } }

        private OrganizationModel custodian;
        /// <summary>
        /// Custodian 정보를 가져오고, 설정하는 변수
        /// </summary>
        public OrganizationModel Custodian { get { return custodian; } set { custodian = value; } }
        #endregion

        /// <summary>
        /// PatirntInfoModel을 가지고, PRPA_IN201301UV02MFMI_MT700701UV01ControlActProcess를 반환하는 메소드
        /// </summary>
        /// <param name="pim"></param>
        /// <returns></returns>
        public PRPA_IN201301UV02MFMI_MT700701UV01ControlActProcess SetControlActProcess(PatientInfoModel pim)
        {
            // Patient must be assigned before SetSubject runs, since all nested builders read it.
            Patient = new PatientInfoModel();
            Patient = pim;

            // The code "PRPA_TE201301UV02" is the trigger event carried in the control act.
            PRPA_IN201301UV02MFMI_MT700701UV01ControlActProcess controlActProcess = new PRPA_IN201301UV02MFMI_MT700701UV01ControlActProcess
            {
                classCode = ActClassControlAct.CACT,
                moodCode = x_ActMoodIntentEvent.EVN,
                code = new CD() { code = "PRPA_TE201301UV02" }
            };
            controlActProcess.subject = SetSubject();

            return controlActProcess;
        }

        /// <summary>
        /// Subject를 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private PRPA_IN201301UV02MFMI_MT700701UV01Subject1[] SetSubject()
        {
            // The feed always carries exactly one subject.
            List<PRPA_IN201301UV02MFMI_MT700701UV01Subject1> lstSubject = new List<PRPA_IN201301UV02MFMI_MT700701UV01Subject1>();
            PRPA_IN201301UV02MFMI_MT700701UV01Subject1 subject = new PRPA_IN201301UV02MFMI_MT700701UV01Subject1
            {
                registrationEvent = SetRegistrationEvent()
            };
            lstSubject.Add(subject);

            return lstSubject.ToArray();
        }

        /// <summary>
        /// RegistrationEvent를 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private PRPA_IN201301UV02MFMI_MT700701UV01RegistrationEvent SetRegistrationEvent()
        {
            PRPA_IN201301UV02MFMI_MT700701UV01RegistrationEvent regEve = new PRPA_IN201301UV02MFMI_MT700701UV01RegistrationEvent
            {
                statusCode = new CS() { code = "active" },
                classCode = "REG",
                moodCode = "EVN"
            };

            // The registration event carries no id of its own.
            regEve.id = null;
            regEve.subject1 = SetSubject1();
            // The custodian's id comes from Patient.Organization.Root inside SetCustodian; the
            // name passed in is not placed in the message.
            regEve.custodian = SetCustodian(Patient.Organization.Name);

            return regEve;
        }

        /// <summary>
        /// Subject를 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private PRPA_IN201301UV02MFMI_MT700701UV01Subject2 SetSubject1()
        {
            PRPA_IN201301UV02MFMI_MT700701UV01Subject2 subject2 = new PRPA_IN201301UV02MFMI_MT700701UV01Subject2 { typeCode = ParticipationTargetSubject.SBJ };

            subject2.patient = SetPatient();

            return subject2;
        }

        /// <summary>
        /// Patient를 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private PRPA_MT201301UV02Patient SetPatient()
        {
            PRPA_MT201301UV02Patient patient = new PRPA_MT201301UV02Patient()
            {
                classCode = "PAT",
                statusCode = new CS() { code = "active" }
            };
            // The patient id is the local id's root and extension; SetIds gives null when the root
            // is empty.
            patient.id = SetIds(Patient.LocalId.Root, Patient.LocalId.Extension);

            patient.Item = SetPatientPerson();

            patient.providerOrganization = SetProviderOrganization();

            return patient;
        }

        /// <summary>
        /// Person을 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private PRPA_MT201301UV02Person SetPatientPerson()
        {
            PRPA_MT201301UV02Person person = new PRPA_MT201301UV02Person
            {
                classCode = "PSN",
                determinerCode = "INSTANCE"
            };
            person.name = SetPersonName(Patient.PersonName);
            // A gender code element is always created, even when Gender is null.
            person.administrativeGenderCode = SetGenderCode(Patient.Gender);
            person.birthTime = SetBirthTime(Patient.BirthString);
            person.addr = SetAddr(Patient.Address);

            // Other ids are added only when an SSN is given; otherwise asOtherIDs stays null.
            if (!string.IsNullOrEmpty(Patient.SSNNum))
                person.asOtherIDs = SetRRN();

            return person;
        }

        /// <summary>
        /// 주민등록번호를 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private PRPA_MT201301UV02OtherIDs[] SetRRN()
        {
            List<PRPA_MT201301UV02OtherIDs> lstOtherIDs = new List<PRPA_MT201301UV02OtherIDs>();

            PRPA_MT201301UV02OtherIDs ssn = new PRPA_MT201301UV02OtherIDs { classCode = "PAT" };

            List<II> lstII = new List<II>();
            // The SSN becomes an II whose extension is the number and whose root is
            // PIXCommon.SSN_OID.
            lstII.Add(new II { extension = Patient.SSNNum, root = PIXCommon.SSN_OID });
            ssn.id = lstII.ToArray();
            ssn.scopingOrganization = new COCT_MT150002UV01Organization { classCode = "ORG", determinerCode = "INSTANCE" };
            // The scoping organization is identified by the same OID, with no extension.
            ssn.scopingOrganization.id = SetIds(PIXCommon.SSN_OID, "");

            lstOtherIDs.Add(ssn);

            return lstOtherIDs.ToArray();
        }

        /// <summary>
        /// AsOtherId를 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private PRPA_MT201301UV02OtherIDs[] SetAsOtherIDs()
        {
            List<PRPA_MT201301UV02OtherIDs> lstOtherIDs = new List<PRPA_MT201301UV02OtherIDs>();

            // Builds one other-id entry from Patient.AsOtherId; unlike SetRRN it sets no classCode
            // or scoping organization.
            PRPA_MT201301UV02OtherIDs ssn = new PRPA_MT201301UV02OtherIDs();

            List<II> lstII = new List<II>();
            lstII.Add(new II { extension = Patient.AsOtherId.Extension, root = Patient.AsOtherId.Root });
            ssn.id = lstII.ToArray();

            lstOtherIDs.Add(ssn);

            return lstOtherIDs.ToArray();
        }

        /// <summary>
        /// Organization을 반환하는 메소드
        /// </summary>
        /// <returns></returns>
        private COCT_MT150003UV03Organization SetProviderOrganization()
        {
            COCT_MT150003UV03Organization org = new COCT_MT150003UV03Organization()
            {
                classCode = "ORG"
            };

            // The provider organization is identified by the local id's root alone, so the root
            // that scopes the patient id also names the organization.
            org.id = SetIds(Patient.LocalId.Root, "");
            org.name = SetOrganizationName(Patient.Organization.Name);
            // The contact party takes the organization root and its telephone list.
            org.contactParty = SetContactParty(Patient.Organization.Root, Patient.Organization.Telecom);
            return org;
        }

        /// <summary>
        /// Provider의 연락처를 반환하는 메소드
        /// </summary>
        /// <param name="idRoot"></param>
        /// <param name="telNums"></param>
        /// <returns></returns>
        private COCT_MT150003UV03ContactParty[] SetContactParty(string idRoot, List<string> telNums)
        {
            List<TEL> lstTel = new List<TEL>();

            // telNums must not be null; each number becomes a TEL with no use code, unlike
            // SetTelecom in the base class, which adds "MC". An empty list gives an empty telecom
            // array.
            foreach (string telNum in telNums)
                lstTel.Add(new TEL { value = telNum.ToString() });

            List<COCT_MT150003UV03ContactParty> lstContactParty = new List<COCT_MT150003UV03ContactParty>();

            COCT_MT150003UV03ContactParty contactParty = new COCT_MT150003UV03ContactParty()
            {
                classCode = RoleClassContact.CON,
                id = SetIds(idRoot, ""),
                telecom = lstTel.ToArray()
            };

            lstContactParty.Add(contactParty);

            return lstContactParty.ToArray();
        }

        /// <summary>
        /// Custodian을 반환하는 메소드
        /// </summary>
        /// <param name="organizationName"></param>
        /// <returns></returns>
        private MFMI_MT700701UV01Custodian SetCustodian(string organizationName)
        {
            // "CST" marks the custodian participation; only an id from the organization root is
            // filled in.
            MFMI_MT700701UV01Custodian cust = new MFMI_MT700701UV01Custodian() { typeCode = "CST" };

            COCT_MT090003UV01AssignedEntity assEntity = new COCT_MT090003UV01AssignedEntity { classCode = "ASSIGNED" };
            assEntity.id = SetIds(Patient.Organization.Root, "");

            cust.assignedEntity = assEntity;

            return cust;
        }
    }
}
