/*
 * Code and name pairs for nine clinical document kinds, from care record summaries to consent and
 * withdrawal documents, listed alphabetically.
 */
namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	public interface IDocumentCode
	{
		string pCARE_RECORD_SUMMARY_Code{ get; }
		string pCARE_RECORD_SUMMARY_Name{ get; }
		string pCONSENT_DOCUMENT_Code{ get; }
		string pCONSENT_DOCUMENT_Name{ get; }
		string pCONSULTATION_NOTE_Code{ get; }
		string pCONSULTATION_NOTE_Name{ get; }
		string pDIAGNOSTIC_IMAGING_REPORT_Code{ get; }
		string pDIAGNOSTIC_IMAGING_REPORT_Name{ get; }
		/// <summary>
		/// Both emergency note kinds sit between the imaging report and the referral note,
		/// following the alphabetical order.
		/// </summary>
		string pEMERGENCY_CONSULT_NOTE_Code{ get; }
		string pEMERGENCY_CONSULT_NOTE_Name{ get; }
		string pEMERGENCY_TRANSFER_NOTE_Code{ get; }
		string pEMERGENCY_TRANSFER_NOTE_Name{ get; }
		string pREFERRAL_NOTE_Code{ get; }
		string pREFERRAL_NOTE_Name{ get; }
		string pTRANSFER_SUMMARY_Code{ get; }
		string pTRANSFER_SUMMARY_Name{ get; }
		string pWITHDRAWAL_DOCUMENT_Code{ get; }
		string pWITHDRAWAL_DOCUMENT_Name{ get; }
	}
}
