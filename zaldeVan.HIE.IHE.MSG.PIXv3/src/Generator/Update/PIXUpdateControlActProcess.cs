/*
 * Turns a PatientInfoModel into the control-act section of the update message.
 * SetControlActProcess stores the model in the Patient property, and the private Set* methods then
 * build the nested tree from the top down. That tree is one subject wrapping one registration
 * event, which holds the patient (ids, person data, provider organization) and a custodian. The
 * private builders read the stored Patient instead of taking the model as an argument, so they
 * depend on SetControlActProcess having set it first.
 */
using System.Collections.Generic;
using System.Linq;

using zaldeVan.GLOBAL.Model.PIXv3.STD;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Update
{
    class PIXUpdateControlActProcess : PIXCommonDataTypeMethod
    {
        PatientInfoModel patient;
        OrganizationModel custodian;

        public PatientInfoModel Patient
        {
            get { return patient; }
            set { patient = value; }
        }
        public OrganizationModel Custodian
        {
            get { return custodian; }
            set { custodian = value; }
        }

        /// <summary>
        /// The model must be stored before SetSubject runs, because every builder below reads
        /// Patient. A null pim fails with a NullReferenceException deeper in the tree, at the first
        /// member access such as Patient.LocalId.Root.
        /// </summary>
        public PRPA_IN201302UV02MFMI_MT700701UV01ControlActProcess SetControlActProcess(PatientInfoModel pim)
        {
            Patient = new PatientInfoModel();
            Patient = pim;
            PRPA_IN201302UV02MFMI_MT700701UV01ControlActProcess controlActProcess = new PRPA_IN201302UV02MFMI_MT700701UV01ControlActProcess()
            {
                classCode = ActClassControlAct.CACT,
                moodCode = x_ActMoodIntentEvent.EVN,
                code = new CD()
                {
                    code = "PRPA_TE201302UV02"
                }
            };
            controlActProcess.subject = SetSubject();

            return controlActProcess;
        }

        /// <summary>
        /// Returns a one-element array, because the serialized type holds subjects as an array even
        /// though only one registration event is built.
        /// </summary>
        private PRPA_IN201302UV02MFMI_MT700701UV01Subject1[] SetSubject()
        {
            var subject = new List<PRPA_IN201302UV02MFMI_MT700701UV01Subject1>();
            var subjectChild = new PRPA_IN201302UV02MFMI_MT700701UV01Subject1();

            subjectChild.registrationEvent = SetRegistrationEvent();
            subject.Add(subjectChild);

            return subject.ToArray();
        }

        private PRPA_IN201302UV02MFMI_MT700701UV01RegistrationEvent SetRegistrationEvent()
        {
            PRPA_IN201302UV02MFMI_MT700701UV01RegistrationEvent regEvent = new PRPA_IN201302UV02MFMI_MT700701UV01RegistrationEvent()
            {
                statusCode = new CS { code = "active" },
                classCode = "REG",
                moodCode = "EVN"
            };
            regEvent.id = null;

            regEvent.subject1 = SetSubject1();
            // Patient.Organization must be non-null. SetSubject1 already reads it through
            // SetProviderOrganization, and the custodian reads it again here.
            regEvent.custodian = SetCustodian(Patient.Organization.Name);

            return regEvent;
        }

        private PRPA_IN201302UV02MFMI_MT700701UV01Subject2 SetSubject1()
        {
            var subject1 = new PRPA_IN201302UV02MFMI_MT700701UV01Subject2()
            {
                typeCode = ParticipationTargetSubject.SBJ
            };
            subject1.patient = SetPatient();

            return subject1;
        }

        private PRPA_MT201302UV02Patient SetPatient()
        {
            var patient = new PRPA_MT201302UV02Patient
            {
                classCode = "PAT",
                statusCode = new PRPA_MT201302UV02PatientstatusCode { code = "active" }
            };

            // The patient gets exactly one id, with the root and extension copied from
            // Patient.LocalId; a null LocalId throws here.
            patient.id = new PRPA_MT201302UV02Patientid[1]
            {
                new PRPA_MT201302UV02Patientid()
                {
                    root=Patient.LocalId.Root,
                    extension=Patient.LocalId.Extension,
                }
            };
            patient.Item = SetPatientPerson();

            patient.providerOrganization = SetProviderOrganization();
            return patient;
        }

        private PRPA_MT201302UV02Person SetPatientPerson()
        {
            var person = new PRPA_MT201302UV02Person()
            {
                classCode = "PSN",
                determinerCode = "INSTANCE"
            };
            person.name = SetPersonName(Patient.PersonName);

            person.administrativeGenderCode = SetGenderCode(Patient.Gender);
            person.birthTime = SetBirthTime(Patient.BirthString);
            person.addr = SetAddr(Patient.Address);
            // Other ids are added only when SSNNum has text. For a null or empty SSNNum,
            // asOtherIDs stays null.
            if (!string.IsNullOrEmpty(Patient.SSNNum)) person.asOtherIDs = SetRRN();

            return person;
        }

        /// <summary>
        /// Builds a single other-id entry whose id pairs PIXCommon.SSN_OID with Patient.SSNNum. Its
        /// scoping organization carries the same OID with an empty extension.
        /// </summary>
        private PRPA_MT201302UV02OtherIDs[] SetRRN()
        {
            List<PRPA_MT201302UV02OtherIDs> listOtherIDs = new List<PRPA_MT201302UV02OtherIDs>();

            var person = new PRPA_MT201302UV02OtherIDs() { 
                classCode = "PAT" 
            };
            person.id = new PRPA_MT201302UV02OtherIDsid[1]
            {
                new PRPA_MT201302UV02OtherIDsid()
                {
                    root=PIXCommon.SSN_OID,
                    extension=Patient.SSNNum,
                    
                }                
            };
            person.scopingOrganization = new COCT_MT150002UV01Organization()
            {
                classCode = "ORG",
                determinerCode = "INSTANCE"
            };
            person.scopingOrganization.id = SetIds(PIXCommon.SSN_OID, "");

            listOtherIDs.Add(person);
            return listOtherIDs.ToArray();
        }

        private PRPA_MT201302UV02OtherIDs[] SetAsOtherIDs()
        {
            var listOtherIDs = new List<PRPA_MT201302UV02OtherIDs>();
            var OtherID = new PRPA_MT201302UV02OtherIDs();
            OtherID.id = new PRPA_MT201302UV02OtherIDsid[1]
            {
                new PRPA_MT201302UV02OtherIDsid()
                {
                    root=Patient.AsOtherId.Root,
                    extension=Patient.AsOtherId.Extension
                }
            };
            listOtherIDs.Add(OtherID);

            return listOtherIDs.ToArray();
        }

        private COCT_MT150003UV03Organization SetProviderOrganization()
        {
            COCT_MT150003UV03Organization providerOrg = new COCT_MT150003UV03Organization()
            {
                classCode = "ORG",
            };
            // The organization id uses Patient.LocalId.Root with an empty extension, while the
            // contact party below takes its id from Patient.Organization.Root.
            providerOrg.id = SetIds(Patient.LocalId.Root, "");
            providerOrg.name = SetOrganizationName(Patient.Organization.Name);
            providerOrg.contactParty = SetContactParty(Patient.Organization.Root, Patient.Organization.Telecom);
            return providerOrg;
        }

        /// <summary>
        /// Makes one contact party that holds every number in telNums as a TEL, in list order. An
        /// empty list gives an empty telecom array, and a null list throws in the foreach.
        /// </summary>
        private COCT_MT150003UV03ContactParty[] SetContactParty(string idRoot, List<string> telNums)
        {
            var telecomes = new List<TEL>();
            foreach (var item in telNums) telecomes.Add(new TEL { value = item.ToString() });

            var contactPartys = new List<COCT_MT150003UV03ContactParty>();
            var contactParty = new COCT_MT150003UV03ContactParty()
            {
                classCode = RoleClassContact.CON,
                id = SetIds(idRoot, ""),
                telecom = telecomes.ToArray()
            };
            contactPartys.Add(contactParty);

            return contactPartys.ToArray();
        }

        private MFMI_MT700701UV01Custodian SetCustodian(string organizationName)
        {
            var custodian = new MFMI_MT700701UV01Custodian()
            {
                typeCode = "CST"
            };

            var assignedEntity = new COCT_MT090003UV01AssignedEntity()
            {
                classCode = "ASSIGNED",
            };

            // The assigned entity's only id is Patient.Organization.Root with an empty extension.
            assignedEntity.id = SetIds(Patient.Organization.Root, "");
            custodian.assignedEntity = assignedEntity;

            return custodian;
        }
    }
}
