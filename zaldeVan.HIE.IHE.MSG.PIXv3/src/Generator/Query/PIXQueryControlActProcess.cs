/*
 * Builds the control act of a PIX query. SetControlActProcess stores the model first, then
 * SetQueryByParameter reads that stored QueryModel to fill the query id, status, priority and
 * parameter list. This order matters, because SetQueryByParameter takes no argument and would
 * otherwise read a stale or null model.
 */
using zaldeVan.GLOBAL.Model.PIXv3.CUS;
using zaldeVan.GLOBAL.Model.PIXv3.STD;

namespace zaldeVan.HIE.IHE.MSG.PIXv3.Generator.Query
{
    /// <summary>
    /// Builds the controlActProcess of a PRPA_IN201309UV02 query: one queryByParameter asking for
    /// the identifiers of QueryModel.PatientIdentifier, in the DataSource domain when one is given.
    /// </summary>
    class PIXQueryControlActProcess : PIXCommonDataTypeMethod
    {
        public PIXQueryRequestModel QueryModel { get; set; }

        public PRPA_IN201309UV02QUQI_MT021001UV01ControlActProcess SetControlActProcess(PIXQueryRequestModel pqm)
        {
            QueryModel = pqm;

            var controlActProcess = new PRPA_IN201309UV02QUQI_MT021001UV01ControlActProcess
            {
                classCode = ActClassControlAct.CACT,
                moodCode = x_ActMoodIntentEvent.EVN,
                code = new CD { code = "PRPA_TE201309UV02" }
            };
            controlActProcess.queryByParameter = SetQueryByParameter();

            return controlActProcess;
        }

        private PRPA_MT201307UV02QueryByParameter SetQueryByParameter()
        {
            // Every query gets a new id from SetUniqueId, while the status and priority codes are
            // fixed.
            var queryByParameter = new PRPA_MT201307UV02QueryByParameter
            {
                queryId = SetUniqueId(),
                statusCode = new CS { code = "new" },
                responsePriorityCode = new CS { code = "I" },
                parameterList = new PRPA_MT201307UV02ParameterList()
            };

            // Without a data source the manager answers the ids of every domain.
            if (!string.IsNullOrEmpty(QueryModel.DataSource))
            {
                // The data source id is sent with its root only, since the extension is passed as
                // an empty string.
                queryByParameter.parameterList.dataSource = new[]
                {
                    new PRPA_MT201307UV02DataSource
                    {
                        value = SetIds(QueryModel.DataSource, ""),
                        semanticsText = new ST { Text = new[] { "DataSource" } }
                    }
                };
            }

            // PatientIdentifier must be set on the model, because a null one throws
            // NullReferenceException here.
            queryByParameter.parameterList.patientIdentifier = new PRPA_MT201307UV02PatientIdentifier
            {
                value = SetIds(QueryModel.PatientIdentifier.Root, QueryModel.PatientIdentifier.Extension),
                semanticsText = new ST { Text = new[] { "Patient.Id" } }
            };

            return queryByParameter;
        }
    }
}
