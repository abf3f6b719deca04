/*
 * Collects a stored query id, a return type and parameters into a StoredQueryModel held in
 * QueryModel, then hands that model to StoredQueryGenerator to produce the query message. SetQuery
 * must be called first, because InsertParameter and GenerateStoredQueryMessage use QueryModel
 * without creating it.
 */
using System.Xml.XPath;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.Model.XDSb.STD;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    class StoredQueryLib
    {
        #region private

        private StoredQueryModel _QueryModel;
        public StoredQueryModel QueryModel
        {
            get { return _QueryModel; }
            set { _QueryModel = value; }
        }

        #endregion

        /// <summary>
        /// Set Query
        /// </summary>
        /// <param name="storedQueryUniqueID">Stored Query UniqueID</param>
        public void SetQuery(string storedQueryUniqueID, string returnType)
        {
            // Replaces any previous model, which discards parameters inserted before this call.
            QueryModel = new StoredQueryModel();

            QueryModel.StoredQueryUniqueID = storedQueryUniqueID;
            QueryModel.ReturnType = returnType;
            // Composed objects are always requested; this method gives callers no way to turn that
            // off.
            QueryModel.ReturnComposedObjects = true;
        }

        /// <summary>
        /// Insert Parameter
        /// </summary>
        /// <param name="parameterName">Parameter Name</param>
        /// <param name="value">Value</param>
        /// <param name="isMultiple">Multiple Indicator</param>
        /// <param name="isRequired">Required Indicator</param>
        public void InsertParameter(string parameterName, string value, bool isMultiple, bool isRequired)
        {
            ParameterModel p = new ParameterModel();
            p.ParameterName = parameterName;
            p.Value = value;
            p.IsMultiple = isMultiple;
            p.IsRequired = isRequired;

            // The generator later merges calls that share a name and have isMultiple true into one
            // slot; duplicates are not checked here.
            QueryModel.ParameterList.Add(p);
        }

        /// <summary>
        /// Generate Stored Query message
        /// </summary>
        /// <returns>Stored Query message</returns>
        public string GenerateStoredQueryMessage()
        {
            string storedQueryMessage = string.Empty;

            StoredQueryGenerator sqGen = new StoredQueryGenerator();
            storedQueryMessage = sqGen.GenerateStoredQuery(QueryModel);

            return storedQueryMessage;

        }
    }
}
