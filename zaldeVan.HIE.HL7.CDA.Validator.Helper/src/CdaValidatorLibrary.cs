/*
 * Validates a CDA document given either as XML text or as an already extracted CDAObject. The
 * string overload trims the text, extracts it with CdaExtractorLibrary and hands the object to the
 * object overload. That overload wraps the object and the optional insurer and consent values in a
 * request model, runs CdaValidatorBusiness, converts its DTO and sets Result to "1" when error
 * messages exist or "0" when none do. Missing input returns a result with one error message and
 * Result "1" instead of throwing, while exceptions raised during validation are rethrown as a
 * plain Exception carrying the whole inner-exception chain as text.
 */
using System;
using zaldeVan.HIE.HL7.CDA.Validator.DTO;
using System.Collections.Generic;
using zaldeVan.GLOBAL.Model.CDA.CUS;
using System.Linq;
using zaldeVan.HIE.HL7.CDA.Generator.Helper;

namespace zaldeVan.HIE.HL7.CDA.Validator.Helper
{
    public class CdaValidatorLibrary
    {
        /// <summary>
        /// Maps the business-layer DTO onto the public result type, returning null for a null DTO.
        /// Error messages are copied only when the list has entries, so an empty list leaves
        /// ErrorMessages as a new ValidatedCDAResult holds it.
        /// </summary>
        private ValidatedCDAResult Convert(ValidatedCDAResultDTO dto)
        {
            if (dto == null)
            {
                return null;
            }

            ValidatedCDAResult result = new ValidatedCDAResult();
            result.Result = dto.Result;

            if (dto.ErrorMessages != null && dto.ErrorMessages.Count > 0)
            {
                result.ErrorMessages = new ErrorMessages[dto.ErrorMessages.Count];
                result.ErrorMessages = dto.ErrorMessages.ToArray();
            }

            return result;
        }

        public ValidatedCDAResult ValidateCdaObject(string cdaXml, string insurerCategory = null, string hIRAPatConsentConfirm = null, string hIRAMedStaffConsent = null)
        {
            ValidatedCDAResult validatedCDAResult = new ValidatedCDAResult();

            try
            {
                // Whitespace-only text counts as missing: "   " trims to "" and takes the error
                // branch without calling the extractor.
                if (cdaXml != null && !string.IsNullOrEmpty(cdaXml.Trim()))
                {
                    CdaExtractorLibrary extractor = new CdaExtractorLibrary();
                    CDAObject cdaObject = extractor.ExtractCDA(cdaXml.Trim());
                    // Delegating to the object overload gives both entry points the same result
                    // codes and the same error handling.
                    return ValidateCdaObject(cdaObject, insurerCategory, hIRAPatConsentConfirm, hIRAMedStaffConsent);
                }
                else
                {
                    validatedCDAResult = new ValidatedCDAResult();
                    validatedCDAResult.ErrorMessages = new ErrorMessages[1];
                    // Missing input is reported through the result rather than an exception, with
                    // Result "1", the same code used when validation finds errors.
                    validatedCDAResult.ErrorMessages[0] = new ErrorMessages(null, null, null, "CDA 문자열이 없습니다.");
                    validatedCDAResult.Result = "1";
                    return validatedCDAResult;
                }
            }
            catch (ArgumentException argumentException)
            {
                string argExceptionMessages = GetExceptionMessages(argumentException);
                throw new Exception("ArgumentException-on-Validating-CDA occured!" + Environment.NewLine + argExceptionMessages);
            }
            catch (Exception exception)
            {
                // Exceptions already wrapped by the object overload are wrapped again here, so
                // their text appears beneath this prefix.
                string exceptionMessages = GetExceptionMessages(exception);
                throw new Exception("Exception-on-Validating-CDA occured!" + Environment.NewLine + exceptionMessages);
            }
        }

        public ValidatedCDAResult ValidateCdaObject(CDAObject cdaObject, string insurerCategory = null, string hIRAPatConsentConfirm = null, string hIRAMedStaffConsent = null)
        {
            ValidatedCDAResult validatedCDAResult = new ValidatedCDAResult();

            try
            {
                if (cdaObject != null)
                {
                    // The list holds just this one object, and the optional values pass through
                    // unchanged, staying null when omitted.
                    var cdaValidatorRequestModel = new CdaValidatorRequestModel()
                    {
                        CdaObjectList = new List<CDAObject>() { cdaObject },
                        InsurerCategory = insurerCategory,
                        HIRAPatConsentConfirm = hIRAPatConsentConfirm,
                        HIRAMedStaffConsent = hIRAMedStaffConsent
                    };

                    validatedCDAResult = Convert(ValidateCdaObject(cdaValidatorRequestModel));
                    if (cdaValidatorRequestModel != null)
                    {
                        // Result depends only on whether errors exist, overriding any Result from
                        // the DTO: two error messages give "1", while none or a null array give
                        // "0".
                        if (validatedCDAResult.ErrorMessages != null && validatedCDAResult.ErrorMessages.Any())
                        {
                            validatedCDAResult.Result = "1";
                        }
                        else
                        {
                            validatedCDAResult.Result = "0";
                        }
                    }

                    return validatedCDAResult;
                }
                else
                {
                    validatedCDAResult = new ValidatedCDAResult();
                    validatedCDAResult.ErrorMessages = new ErrorMessages[1];
                    validatedCDAResult.ErrorMessages[0] = new ErrorMessages(null, null, null, "CDAObject 가 없습니다.");
                    validatedCDAResult.Result = "1";
                    return validatedCDAResult;
                }
            }
            catch (ArgumentException argumentException)
            {
                string argExceptionMessages = GetExceptionMessages(argumentException);
                throw new Exception("ArgumentException-on-Validating-CDA occured!" + Environment.NewLine + argExceptionMessages);
            }
            catch (Exception exception)
            {
                string exceptionMessages = GetExceptionMessages(exception);
                throw new Exception("Exception-on-Validating-CDA occured!" + Environment.NewLine + exceptionMessages);
            }
        }

        /// <summary>
        /// Only the first object in the list goes to the business class, which also receives the
        /// whole request model.
        /// </summary>
        private ValidatedCDAResultDTO ValidateCdaObject(CdaValidatorRequestModel requestModel)
        {
            CdaValidatorBusiness cdaValidatorBusiness = new CdaValidatorBusiness(requestModel.CdaObjectList.FirstOrDefault(), requestModel);

            return cdaValidatorBusiness.Validation();
        }

        /// <summary>
        /// Builds the text recursively: the message, a newline, the stack trace, then
        /// "InnerException: " followed by the same for each nested exception, so a chain two deep
        /// yields two message and stack blocks.
        /// </summary>
        private string GetExceptionMessages(Exception e)
        {
            if (e == null)
                return string.Empty;

            string message = e.Message + Environment.NewLine + e.StackTrace;
            if (e.InnerException != null)
                message = message + Environment.NewLine + "InnerException: " + GetExceptionMessages(e.InnerException);

            return message;
        }
    }
}
