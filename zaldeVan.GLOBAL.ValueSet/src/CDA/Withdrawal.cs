/*
 * Withdrawal options held as string constants in two nested groups, policy types and
 * relationships, and returned through flat getters for the IWithdrawal contract. Each getter's
 * prefix names the group it reads.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Withdrawal : IWithdrawal
	{
		public string pPOLICYTYPE_Entire_WithdrawalString{ get { return POLICYTYPE.Entire_WithdrawalString; } }
		public string pPOLICYTYPE_Partial_withdrawalString{ get { return POLICYTYPE.Partial_withdrawalString; } }
		public string pPOLICYTYPE_NONEString{ get { return POLICYTYPE.NONEString; } }
		public string pRELATIONSHIP_MyselfString{ get { return RELATIONSHIP.MyselfString; } }
		public string pRELATIONSHIP_FamilyString{ get { return RELATIONSHIP.FamilyString; } }
		public string pRELATIONSHIP_LegalRepresentiveString{ get { return RELATIONSHIP.LegalRepresentiveString; } }
		public string pRELATIONSHIP_ETCString{ get { return RELATIONSHIP.ETCString; } }

		/// <summary>
		/// Policy-type values are upper-case tokens, unlike the relationship values below; default
		/// string equality in C# is case-sensitive, so callers must match the case exactly.
		/// </summary>
		public class POLICYTYPE
		{
			public const string Entire_WithdrawalString = "ENTIRE_WITHDRAWAL";
			public const string Partial_withdrawalString = "PARTIAL_WITHDRAWAL";
			public const string NONEString = "NONE";
		}

		/// <summary>
		/// Four relationship values, with ETC as the catch-all.
		/// </summary>
		public class RELATIONSHIP
		{
			public const string MyselfString = "Myself";
			public const string FamilyString = "Family";
			public const string LegalRepresentiveString = "LegalRepresentive";
			public const string ETCString = "ETC";
		}
	}
}
