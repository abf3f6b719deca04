/*
 * Turns a StoredQueryModel into a serialized AdhocQueryRequest. GenerateStoredQuery first calls
 * SetQueryRequest, which rebuilds the RequestQuerySchema property from the model, and then
 * serializes that property. The property is therefore shared state between the two calls and still
 * holds the last built request afterwards. Parameters become slots: each single-valued parameter
 * gets its own slot with a quoted value, while multi-valued parameters with the same name are
 * merged into one slot whose values are each wrapped in parentheses.
 */
using zaldeVan.GLOBAL.Model.COM.Vocabulary;
using zaldeVan.GLOBAL.Model.XDSb.CUS;
using zaldeVan.GLOBAL.Model.XDSb.STD;
using zaldeVan.GLOBAL.COM.UTIL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace zaldeVan.HIE.IHE.MSG.XDSb
{
    /// <summary>
    /// Generate stored query message 
    /// </summary>
    class StoredQueryGenerator
    {
        #region private
        
        /// <summary>
        /// Backing field for the request built by SetQueryRequest; each call replaces it rather
        /// than merging into it.
        /// </summary>
        private AdhocQueryRequest _RequestQuerySchema;
        public AdhocQueryRequest RequestQuerySchema
        {
            get { return _RequestQuerySchema; }
            set { _RequestQuerySchema = value; }
        }

        #endregion

        /// <summary>
        /// Generate Stored Query message
        /// </summary>
        /// <param name="storedQueryModel">Stored Query Model</param>
        /// <returns>Stored Query message</returns>
        public string GenerateStoredQuery(StoredQueryModel storedQueryModel) 
        {
            string message = null;
            
            //Prepare the RequestType
            SetQueryRequest(storedQueryModel);

            //Seriliaze the RequestType
            message = XmlSerializer<AdhocQueryRequest>.Serialize(RequestQuerySchema);

            return message;
        }

        /// <summary>
        /// Set Query Request
        /// </summary>
        /// <param name="requestQuery">Stored Query Model</param>
        public void SetQueryRequest(StoredQueryModel requestQuery)
        {
            // A fresh request is created on each call so that slots from an earlier model do not
            // carry over.
            RequestQuerySchema = new AdhocQueryRequest();

            ResponseOptionType responseOption = new ResponseOptionType();
            // Matching ignores case, so "LeafClass" and "leafclass" both select LeafClass; any
            // other text leaves returnType at its default, and a null ReturnType throws here.
            if (requestQuery.ReturnType.ToLower() == "leafclass")
            {
                responseOption.returnType = ResponseOptionTypeReturnType.LeafClass;
            }
            else if (requestQuery.ReturnType.ToLower() == "objectref")
            {
                responseOption.returnType = ResponseOptionTypeReturnType.ObjectRef;
            }
            responseOption.returnComposedObjects = requestQuery.ReturnComposedObjects;
            
            AdhocQueryType query = new AdhocQueryType();
            query.id = requestQuery.StoredQueryUniqueID;
            query.Slot = setSlotList(requestQuery.ParameterList);

            RequestQuerySchema.ResponseOption = responseOption;
            RequestQuerySchema.AdhocQuery = query;
        }

        /// <summary>
        /// Set SlotType
        /// </summary>
        /// <param name="parameterList">query parameters</param>
        /// <returns>SlotType</returns>
        private SlotType1[] setSlotList(System.Collections.ObjectModel.ObservableCollection<ParameterModel> parameterList)
        {
            List<SlotType1> slotItemList = new List<SlotType1>();

            SlotType1 slotItem;
            ValueListType slotValueList;
            // Parameters are processed in list order, so slots, and the values within a merged
            // slot, keep the order in which they were inserted.
            foreach (ParameterModel p in parameterList)
            {
                slotItem = new SlotType1();
                slotValueList = new ValueListType();

                //Check if the multiple values of parameter
                if (p.IsMultiple)
                {
                    // Scans every slot built so far for one with the same name, which marks this
                    // parameter as a further value of an existing multi-valued slot.
                    bool isExist = false;
                    foreach (SlotType1 s in slotItemList)
                    {
                        if (s.name == p.ParameterName)
                        {
                            isExist = true;
                        }
                    }
                    //if the value list exists, then append other value
                    if (isExist)
                    {
                        // Example: multi-valued parameters "a" = x and then "a" = y give one slot
                        // "a" with values ('x') and ('y'); the array is copied to a list, extended
                        // and written back because arrays cannot grow.
                        for (int i = 0; i < slotItemList.Count; i++)
                        {
                            if (p.ParameterName == slotItemList[i].name)
                            {
                                List<string> valuseList = slotItemList[i].ValueList.Value.ToList<string>();
                                valuseList.Add("('" + p.Value + "')");
                                slotItemList[i].ValueList.Value = valuseList.ToArray();
                            }
                        }
                    }
                    //if the value list doesn't exist, then create
                    else
                    {
                        slotItem.name = p.ParameterName;
                        slotValueList.Value = new string[] { "('" + p.Value + "')" };
                        slotItem.ValueList = slotValueList;
                        slotItemList.Add(slotItem);
                    }
                }
                else
                {
                    // A single-valued parameter always adds a new slot with its value in single
                    // quotes, e.g. "b" = z gives 'z'; existing names are not checked.
                    slotItem.name = p.ParameterName;
                    slotValueList.Value = new string[] { "'" + p.Value + "'" };
                    slotItem.ValueList = slotValueList;
                    slotItemList.Add(slotItem);
                }
            }

            return slotItemList.ToArray();
        }
    }
}
