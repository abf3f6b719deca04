/*
 * Builds the control-act part of an HL7v3 PRPA_IN201304UV02 patient merge message from a
 * PatientInfoModel. SetControlActProcess stores the model in the patient field, then calls a chain
 * of private builders that each read that field rather than a parameter: subject, registration
 * event, patient and person, custodian, and the replacement block. The surviving patient goes in
 * as an active registration keyed by LocalId. MergeTargetId goes in as a prior registration with
 * status obsolete. SetControlActProcess must run first, because any builder called before it would
 * dereference a null patient.
 */
using System.Collections.Generic;
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.Model.PIXv3.STD;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Merge
{
  /// <summary>
  ///   PIX Merge Message 생성 파일
  /// </summary>
  internal class PIXMergeControlActProcess : PIXCommonDataTypeMethod
  {
    /// <summary>
    /// Wraps the patient field that every private builder reads, so setting it from outside changes
    /// what the next build produces.
    /// </summary>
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
    /// Entry point. The model must carry non-null LocalId, Organization, PersonName and
    /// MergeTargetId, since the builders dereference all of them without checks.
    /// </summary>
    public PRPA_IN201304UV02MFMI_MT700701UV01ControlActProcess SetControlActProcess(
      PatientInfoModel pim)
    {
      Patient = new PatientInfoModel();

      Patient = pim;

      var controlActProcess = new PRPA_IN201304UV02MFMI_MT700701UV01ControlActProcess
      {
        classCode = ActClassControlAct.CACT,
        moodCode = x_ActMoodIntentEvent.EVN,
        code = new CD {code = "PRPA_TE201304UV02"},
      };

      controlActProcess.subject = SetSubject();
      return controlActProcess;
    }

    /// <summary>
    ///   subject 설정
    /// </summary>
    /// <returns></returns>
    private PRPA_IN201304UV02MFMI_MT700701UV01Subject1[] SetSubject()
    {
      // The result is always an array holding exactly one subject, and that subject carries the
      // whole registration event.
      var subjectList = new List<PRPA_IN201304UV02MFMI_MT700701UV01Subject1>();
      var subject = new PRPA_IN201304UV02MFMI_MT700701UV01Subject1();
      subject.registrationEvent = SetRegistrationEvent();
      subjectList.Add(subject);
      return subjectList.ToArray();
    }

    /// <summary>
    ///   Registration Event 설정
    /// </summary>
    /// <returns></returns>
    private PRPA_IN201304UV02MFMI_MT700701UV01RegistrationEvent
      SetRegistrationEvent()
    {
      var registrationEvent =
        new PRPA_IN201304UV02MFMI_MT700701UV01RegistrationEvent
        {
          statusCode = new CS {code = "active"},
          classCode = "REG",
          moodCode = "EVN",
        };

      registrationEvent.id = null;
      registrationEvent.subject1 = SetSubject1();
      // Organization must be non-null because its Name is read here. The custodian's own id is
      // built from LocalId.Root.
      registrationEvent.custodian = SetCustodian(patient.Organization.Name);

      // Attaches the replacement block, which is what turns this registration into a merge by
      // naming the record being replaced.
      registrationEvent.replacementOf = SetReplacementOf();
      return registrationEvent;
    }

    /// <summary>
    ///   첫번째 subject 설정
    /// </summary>
    private PRPA_IN201304UV02MFMI_MT700701UV01Subject2 SetSubject1()
    {
      var subject1 =
        new PRPA_IN201304UV02MFMI_MT700701UV01Subject2
        {
          typeCode = ParticipationTargetSubject.SBJ,
        };

      subject1.patient = SetPatient();
      return subject1;
    }

    /// <summary>
    ///   patient 설정
    /// </summary>
    /// <returns></returns>
    private PRPA_MT201303UV02Patient SetPatient()
    {
      // This local shadows the field of the same name, so the field has to be reached as
      // this.patient below.
      var patient = new PRPA_MT201303UV02Patient
      {
        classCode = "PAT",
        statusCode = new CS {code = "active"},
      };

      // The patient id pairs the local id root with its extension. For example, root "1.2.3" with
      // extension "P001" gives one II with both parts.
      patient.id = SetIds(this.patient.LocalId.Root,
        this.patient.LocalId.Extension);

      patient.Item = SetPatientPerson();
      return patient;
    }

    /// <summary>
    ///   patient person 설정
    /// </summary>
    /// <returns></returns>
    private PRPA_MT201303UV02Person SetPatientPerson()
    {
      var patientPerson = new PRPA_MT201303UV02Person
      {
        classCode = "PSN",
        determinerCode = "INSTANCE",
      };

      // The person name comes from PersonName through the inherited name helper.
      patientPerson.name = SetPersonName(patient.PersonName);
      return patientPerson;
    }

    private COCT_MT150003UV03Organization SetProviderOrganization()
    {
      var providerOrganization = new COCT_MT150003UV03Organization
      {
        classCode = "ORG",
      };

      providerOrganization.id = SetIds(patient.LocalId.Root, "");
      providerOrganization.name = SetOrganizationName(patient.Organization.Name);
      providerOrganization.contactParty = SetContactParty(patient.Organization.Root,
        patient.Organization.Telecom);
      return providerOrganization;
    }

    /// <summary>
    ///   contact party 설정
    /// </summary>
    /// <param name="idRoot">핵심 id</param>
    /// <param name="telNums">전화번호 리스트</param>
    /// <returns></returns>
    private COCT_MT150003UV03ContactParty[]
      SetContactParty(string idRoot, List<string> telNums)
    {
      // Each telecom string becomes one TEL. An empty list gives a contact party with an empty
      // telecom array, and a null list throws in the foreach.
      var telList = new List<TEL>();
      foreach (var t in telNums)
        telList.Add(new TEL {value = t.ToString()});

      var cpList = new List<COCT_MT150003UV03ContactParty>();
      var cp = new COCT_MT150003UV03ContactParty
      {
        classCode = RoleClassContact.CON,
        id = SetIds(idRoot, ""),
        telecom = telList.ToArray(),
      };
      cpList.Add(cp);
      return cpList.ToArray();
    }

    /// <summary>
    ///   환자보호자 세팅
    /// </summary>
    /// <returns></returns>
    private MFMI_MT700701UV01Custodian SetCustodian(string organizationName)
    {
      var custodian = new MFMI_MT700701UV01Custodian
      {
        typeCode = "CST",
      };

      var assignedEntity = new COCT_MT090003UV01AssignedEntity
      {
        classCode = "ASSIGNED",
      };

      // Only the root of the patient's local id is used here, with an empty extension, so the
      // custodian identifies the assigning authority and not the patient.
      assignedEntity.id = SetIds(patient.LocalId.Root, "");
      custodian.assignedEntity = assignedEntity;
      return custodian;
    }

    /// <summary>
    ///   REPLACESMENT OF 설정
    /// </summary>
    /// <returns></returns>
    private MFMI_MT700701UV01ReplacementOf[] SetReplacementOf()
    {
      // Exactly one replacement entry is built. It marks the prior registration obsolete and
      // points at the merge target.
      var replacementOfList = new List<MFMI_MT700701UV01ReplacementOf>
      {
        new MFMI_MT700701UV01ReplacementOf
        {
          typeCode = "RPLC",
          priorRegistration = new MFMI_MT700701UV01PriorRegistration
          {
            classCode = "REG",
            moodCode = "EVN",
            statusCode = new CS {code = "obsolete"},
            subject1 = new MFMI_MT700701UV01Subject3
            {
              typeCode = ParticipationTargetSubject.SBJ,
              priorRegisteredRole = new MFMI_MT700701UV01PriorRegisteredRole
              {
                classCode = "PAT",
                id = new[]
                {
                  new II
                  {
                    // MergeTargetId must be set; a null value throws here while the object
                    // initializer runs.
                    root = patient.MergeTargetId.Root,
                    extension = patient.MergeTargetId.Extension,
                  }
                },
              },
            },
          },
        }
      };
      return replacementOfList.ToArray();
    }
    #region variables

    /// <summary>
    /// Set only by SetControlActProcess or the Patient setter, and read by all the builders.
    /// </summary>
    private PatientInfoModel patient;
    private OrganizationModel custodian;
    #endregion
  }
}
