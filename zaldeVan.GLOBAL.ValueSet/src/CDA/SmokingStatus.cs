/*
 * Six smoking-status answers, each kept as a Code and Name constant pair inside its own nested
 * class, with flat getters that read those constants for the ISmokingStatus contract and COM
 * callers. C# code can use the nested constants directly, for example
 * SmokingStatus.NEVER_SMOKER.Code, while COM clients go through the properties.
 */
using System.Runtime.InteropServices;

namespace zaldeVan.GLOBAL.ValueSet.CDA
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SmokingStatus : ISmokingStatus
	{
		/// <summary>
		/// Getter names join the nested class name with _Code or _Name; renaming a nested class
		/// means updating both getters that read it.
		/// </summary>
		public string pCURRENT_EVERY_DAY_SMOKER_Code{ get { return CURRENT_EVERY_DAY_SMOKER.Code; } }
		public string pCURRENT_EVERY_DAY_SMOKER_Name{ get { return CURRENT_EVERY_DAY_SMOKER.Name; } }
		public string pCURRENT_SOME_DAY_SMOKER_Code{ get { return CURRENT_SOME_DAY_SMOKER.Code; } }
		public string pCURRENT_SOME_DAY_SMOKER_Name{ get { return CURRENT_SOME_DAY_SMOKER.Name; } }
		public string pFORMER_SMOKER_Code{ get { return FORMER_SMOKER.Code; } }
		public string pFORMER_SMOKER_Name{ get { return FORMER_SMOKER.Name; } }
		public string pNEVER_SMOKER_Code{ get { return NEVER_SMOKER.Code; } }
		public string pNEVER_SMOKER_Name{ get { return NEVER_SMOKER.Name; } }
		public string pSMOKER_CURRENT_STATUS_UNKNOWN_Code{ get { return SMOKER_CURRENT_STATUS_UNKNOWN.Code; } }
		public string pSMOKER_CURRENT_STATUS_UNKNOWN_Name{ get { return SMOKER_CURRENT_STATUS_UNKNOWN.Name; } }
		public string pUNKNOWN_IF_EVER_SMOKED_Code{ get { return UNKNOWN_IF_EVER_SMOKED.Code; } }
		public string pUNKNOWN_IF_EVER_SMOKED_Name{ get { return UNKNOWN_IF_EVER_SMOKED.Name; } }

		public class CURRENT_EVERY_DAY_SMOKER
		{
			/// <summary>
			/// Const values are inlined into calling assemblies at compile time, so an edited code
			/// or name takes effect there only after those assemblies are rebuilt.
			/// </summary>
			public const string Code = "H03097153";
			public const string Name = "매일피움";
		}

		public class CURRENT_SOME_DAY_SMOKER
		{
			public const string Code = "H03097166";
			public const string Name = "가끔피움";
		}

		public class FORMER_SMOKER
		{
			public const string Code = "H03097179";
			public const string Name = "과거에는 피웠으나 현재 피우지 않음";
		}

		public class NEVER_SMOKER
		{
			public const string Code = "H03097181";
			public const string Name = "한번도 피운적없음";
		}

		public class SMOKER_CURRENT_STATUS_UNKNOWN
		{
			public const string Code = "H03097194";
			public const string Name = "흡연자, 현재 상태 모름";
		}

		public class UNKNOWN_IF_EVER_SMOKED
		{
			public const string Code = "H03097208";
			public const string Name = "흡연한적이 있는지 모름";
		}
	}
}
