using Licensing;
using Protection;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace SalesForceAPI.SalesForceMetadata
{
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class AccountSharingRules : SharingRules
	{
		private AccountCriteriaBasedSharingRule[] criteriaBasedRulesField;

		private AccountOwnerSharingRule[] ownerRulesField;

		[XmlElement("criteriaBasedRules")]
		public AccountCriteriaBasedSharingRule[] criteriaBasedRules
		{
			get
			{
				return this.criteriaBasedRulesField;
			}
			set
			{
				this.criteriaBasedRulesField = value;
			}
		}

		[XmlElement("ownerRules")]
		public AccountOwnerSharingRule[] ownerRules
		{
			get
			{
				return this.ownerRulesField;
			}
			set
			{
				this.ownerRulesField = value;
			}
		}

		public AccountSharingRules()
		{
			RuntimeBootstrap.Initialize();
		}

		static AccountSharingRules()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(AccountSharingRules).Assembly.GetName().GetPublicKeyToken()), "") != "f9z7OLGTKoyXz5wAX2NtYlq6q/AMxkIM94a2LFnvFBk=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(AccountSharingRules));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class AccountTerritorySharingRules : SharingRules
	{
		private AccountTerritorySharingRule[] rulesField;

		[XmlElement("rules")]
		public AccountTerritorySharingRule[] rules
		{
			get
			{
				return this.rulesField;
			}
			set
			{
				this.rulesField = value;
			}
		}

		public AccountTerritorySharingRules()
		{
			RuntimeBootstrap.Initialize();
		}

		static AccountTerritorySharingRules()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(AccountTerritorySharingRules).Assembly.GetName().GetPublicKeyToken()), "") != "E7eezl+YOdlAHBQQZKfqOWa1fSsRYsJ6eRrddIuJLxg=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(AccountTerritorySharingRules));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class CampaignCriteriaBasedSharingRule : CriteriaBasedSharingRule
	{
		private string booleanFilterField;

		private ShareAccessLevelNoNone campaignAccessLevelField;

		private string nameField;

		public string booleanFilter
		{
			get
			{
				return this.booleanFilterField;
			}
			set
			{
				this.booleanFilterField = value;
			}
		}

		public ShareAccessLevelNoNone campaignAccessLevel
		{
			get
			{
				return this.campaignAccessLevelField;
			}
			set
			{
				this.campaignAccessLevelField = value;
			}
		}

		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		public CampaignCriteriaBasedSharingRule()
		{
			RuntimeBootstrap.Initialize();
		}

		static CampaignCriteriaBasedSharingRule()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(CampaignCriteriaBasedSharingRule).Assembly.GetName().GetPublicKeyToken()), "\u008Dfn\r\naj9\u009Emv") != "dxczov09CyxQ6FZ4zpnAUuAS7dhLlxhsSIosx2PrUu8=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(CampaignCriteriaBasedSharingRule));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class CampaignSharingRules : SharingRules
	{
		private CampaignCriteriaBasedSharingRule[] criteriaBasedRulesField;

		private CampaignOwnerSharingRule[] ownerRulesField;

		[XmlElement("criteriaBasedRules")]
		public CampaignCriteriaBasedSharingRule[] criteriaBasedRules
		{
			get
			{
				return this.criteriaBasedRulesField;
			}
			set
			{
				this.criteriaBasedRulesField = value;
			}
		}

		[XmlElement("ownerRules")]
		public CampaignOwnerSharingRule[] ownerRules
		{
			get
			{
				return this.ownerRulesField;
			}
			set
			{
				this.ownerRulesField = value;
			}
		}

		public CampaignSharingRules()
		{
			RuntimeBootstrap.Initialize();
		}

		static CampaignSharingRules()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(CampaignSharingRules).Assembly.GetName().GetPublicKeyToken()), "q4\u0089\r\nhr\u008Ctjh") != "5qYY9p5HHAaAfgkW7c6Fp+rBpHKX/9rwyXoNureYkOo=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(CampaignSharingRules));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class CaseCriteriaBasedSharingRule : CriteriaBasedSharingRule
	{
		private string booleanFilterField;

		private ShareAccessLevelReadEdit caseAccessLevelField;

		private string nameField;

		public string booleanFilter
		{
			get
			{
				return this.booleanFilterField;
			}
			set
			{
				this.booleanFilterField = value;
			}
		}

		public ShareAccessLevelReadEdit caseAccessLevel
		{
			get
			{
				return this.caseAccessLevelField;
			}
			set
			{
				this.caseAccessLevelField = value;
			}
		}

		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		public CaseCriteriaBasedSharingRule()
		{
			RuntimeBootstrap.Initialize();
		}

		static CaseCriteriaBasedSharingRule()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(CaseCriteriaBasedSharingRule).Assembly.GetName().GetPublicKeyToken()), "\u008Dfn\raj9\u009Emv") != "3PFnNDcZULyxuh6/EW37wFySSEZgrWnPu6LnzvOQ9XM=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(CaseCriteriaBasedSharingRule));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class CaseSharingRules : SharingRules
	{
		private CaseCriteriaBasedSharingRule[] criteriaBasedRulesField;

		private CaseOwnerSharingRule[] ownerRulesField;

		[XmlElement("criteriaBasedRules")]
		public CaseCriteriaBasedSharingRule[] criteriaBasedRules
		{
			get
			{
				return this.criteriaBasedRulesField;
			}
			set
			{
				this.criteriaBasedRulesField = value;
			}
		}

		[XmlElement("ownerRules")]
		public CaseOwnerSharingRule[] ownerRules
		{
			get
			{
				return this.ownerRulesField;
			}
			set
			{
				this.ownerRulesField = value;
			}
		}

		public CaseSharingRules()
		{
			RuntimeBootstrap.Initialize();
		}

		static CaseSharingRules()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(CaseSharingRules).Assembly.GetName().GetPublicKeyToken()), "\u008Dfn\raj9\u009Emv") != "IG1Upcoc1rrlsPdaQflP4iRNdrTn8xx4UsILCNkCHCw=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(CaseSharingRules));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class ContactCriteriaBasedSharingRule : CriteriaBasedSharingRule
	{
		private string booleanFilterField;

		private ShareAccessLevelReadEdit contactAccessLevelField;

		private string nameField;

		public string booleanFilter
		{
			get
			{
				return this.booleanFilterField;
			}
			set
			{
				this.booleanFilterField = value;
			}
		}

		public ShareAccessLevelReadEdit contactAccessLevel
		{
			get
			{
				return this.contactAccessLevelField;
			}
			set
			{
				this.contactAccessLevelField = value;
			}
		}

		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		public ContactCriteriaBasedSharingRule()
		{
			RuntimeBootstrap.Initialize();
		}

		static ContactCriteriaBasedSharingRule()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(ContactCriteriaBasedSharingRule).Assembly.GetName().GetPublicKeyToken()), "") != "5LRwOQFycARkcPMGFq0bkNEf1L1nOZOw70hYVDX1kXs=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(ContactCriteriaBasedSharingRule));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class ContactSharingRules : SharingRules
	{
		private ContactCriteriaBasedSharingRule[] criteriaBasedRulesField;

		private ContactOwnerSharingRule[] ownerRulesField;

		[XmlElement("criteriaBasedRules")]
		public ContactCriteriaBasedSharingRule[] criteriaBasedRules
		{
			get
			{
				return this.criteriaBasedRulesField;
			}
			set
			{
				this.criteriaBasedRulesField = value;
			}
		}

		[XmlElement("ownerRules")]
		public ContactOwnerSharingRule[] ownerRules
		{
			get
			{
				return this.ownerRulesField;
			}
			set
			{
				this.ownerRulesField = value;
			}
		}

		public ContactSharingRules()
		{
			RuntimeBootstrap.Initialize();
		}

		static ContactSharingRules()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(ContactSharingRules).Assembly.GetName().GetPublicKeyToken()), "") != "9r8hcpUOj5Q+9XpSZ5GT/gLvleydle2N340dD8CPTGM=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(ContactSharingRules));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class LeadCriteriaBasedSharingRule : CriteriaBasedSharingRule
	{
		private string booleanFilterField;

		private ShareAccessLevelReadEdit leadAccessLevelField;

		private string nameField;

		public string booleanFilter
		{
			get
			{
				return this.booleanFilterField;
			}
			set
			{
				this.booleanFilterField = value;
			}
		}

		public ShareAccessLevelReadEdit leadAccessLevel
		{
			get
			{
				return this.leadAccessLevelField;
			}
			set
			{
				this.leadAccessLevelField = value;
			}
		}

		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		public LeadCriteriaBasedSharingRule()
		{
			RuntimeBootstrap.Initialize();
		}

		static LeadCriteriaBasedSharingRule()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(LeadCriteriaBasedSharingRule).Assembly.GetName().GetPublicKeyToken()), "") != "+v5BlsmlXFDS9ZpcKXATVgoJuyNCcUZ9DIXYiRVfdOM=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(LeadCriteriaBasedSharingRule));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class LeadSharingRules : SharingRules
	{
		private LeadCriteriaBasedSharingRule[] criteriaBasedRulesField;

		private LeadOwnerSharingRule[] ownerRulesField;

		[XmlElement("criteriaBasedRules")]
		public LeadCriteriaBasedSharingRule[] criteriaBasedRules
		{
			get
			{
				return this.criteriaBasedRulesField;
			}
			set
			{
				this.criteriaBasedRulesField = value;
			}
		}

		[XmlElement("ownerRules")]
		public LeadOwnerSharingRule[] ownerRules
		{
			get
			{
				return this.ownerRulesField;
			}
			set
			{
				this.ownerRulesField = value;
			}
		}

		public LeadSharingRules()
		{
			RuntimeBootstrap.Initialize();
		}

		static LeadSharingRules()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(LeadSharingRules).Assembly.GetName().GetPublicKeyToken()), "") != "dpKyCvE2WAMF2MoxkzE2zrWin2j1R8qaZRlxZbXro8o=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(LeadSharingRules));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class OpportunitySharingRules : SharingRules
	{
		private OpportunityCriteriaBasedSharingRule[] criteriaBasedRulesField;

		private OpportunityOwnerSharingRule[] ownerRulesField;

		[XmlElement("criteriaBasedRules")]
		public OpportunityCriteriaBasedSharingRule[] criteriaBasedRules
		{
			get
			{
				return this.criteriaBasedRulesField;
			}
			set
			{
				this.criteriaBasedRulesField = value;
			}
		}

		[XmlElement("ownerRules")]
		public OpportunityOwnerSharingRule[] ownerRules
		{
			get
			{
				return this.ownerRulesField;
			}
			set
			{
				this.ownerRulesField = value;
			}
		}

		public OpportunitySharingRules()
		{
			RuntimeBootstrap.Initialize();
		}

		static OpportunitySharingRules()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(OpportunitySharingRules).Assembly.GetName().GetPublicKeyToken()), "aj9\r\ned\u009Dx2\u0090") != "P55QTxyjy8veZGUvrU6E2qkP64xwbmzlYPlu9EhUs9s=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(OpportunitySharingRules));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlInclude(typeof(Role))]
	[XmlInclude(typeof(Territory))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class RoleOrTerritory : Metadata
	{
		private string caseAccessLevelField;

		private string contactAccessLevelField;

		private string descriptionField;

		private bool mayForecastManagerShareField;

		private bool mayForecastManagerShareFieldSpecified;

		private string nameField;

		private string opportunityAccessLevelField;

		public string caseAccessLevel
		{
			get
			{
				return this.caseAccessLevelField;
			}
			set
			{
				this.caseAccessLevelField = value;
			}
		}

		public string contactAccessLevel
		{
			get
			{
				return this.contactAccessLevelField;
			}
			set
			{
				this.contactAccessLevelField = value;
			}
		}

		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		public bool mayForecastManagerShare
		{
			get
			{
				return this.mayForecastManagerShareField;
			}
			set
			{
				this.mayForecastManagerShareField = value;
			}
		}

		[XmlIgnore]
		public bool mayForecastManagerShareSpecified
		{
			get
			{
				return this.mayForecastManagerShareFieldSpecified;
			}
			set
			{
				this.mayForecastManagerShareFieldSpecified = value;
			}
		}

		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		public string opportunityAccessLevel
		{
			get
			{
				return this.opportunityAccessLevelField;
			}
			set
			{
				this.opportunityAccessLevelField = value;
			}
		}

		public RoleOrTerritory()
		{
			RuntimeBootstrap.Initialize();
		}

		static RoleOrTerritory()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(RoleOrTerritory).Assembly.GetName().GetPublicKeyToken()), "") != "0b9C6aUPEE7j6+qiVLdN+S6gUOvc4utionIMUHBMFzw=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(RoleOrTerritory));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class Role : RoleOrTerritory
	{
		private string parentRoleField;

		public string parentRole
		{
			get
			{
				return this.parentRoleField;
			}
			set
			{
				this.parentRoleField = value;
			}
		}

		public Role()
		{
			RuntimeBootstrap.Initialize();
		}

		static Role()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(Role).Assembly.GetName().GetPublicKeyToken()), "") != "maA0moLZikVCpI7wuyfFmC2mUWPPcqAXveaoek5r3KQ=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(Role));
		}
	}
	[Serializable]
	[DebuggerStepThrough]
	[DesignerCategory("code")]
	[GeneratedCode("System.Xml", "4.6.81.0")]
	[LicenseProvider(typeof(ComponentLicenseProvider))]
	[XmlType(Namespace = "http://soap.sforce.com/2006/04/metadata")]
	public class Territory : RoleOrTerritory
	{
		private string parentTerritoryField;

		public string parentTerritory
		{
			get
			{
				return this.parentTerritoryField;
			}
			set
			{
				this.parentTerritoryField = value;
			}
		}

		public Territory()
		{
			RuntimeBootstrap.Initialize();
		}

		static Territory()
		{
			if (IntegrityGuard.Transform(Convert.ToBase64String(typeof(Territory).Assembly.GetName().GetPublicKeyToken()), "") != "ek+EjE8b4et8AMaHNsbji0LMfoGk1mB8Jdq8j6mP4vc=")
			{
				while (true)
				{
					IntegrityGuard.Halt();
				}
			}
			LicenseManager.Validate(typeof(Territory));
		}
	}
}
