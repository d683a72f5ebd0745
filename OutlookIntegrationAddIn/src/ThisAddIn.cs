/*
 * The add-in class Outlook starts, and the Globals through which the ribbon, the ribbon
 * collection and the form regions reach the runtime's factory. On start the add-in hands Outlook
 * the KomnicatorRibbon and one form-region factory for each of the client's mail classes.
 */
namespace OutlookIntegrationAddIn
{
    using Microsoft.Office.Tools.Outlook;
    using Microsoft.Office.Tools.Ribbon;

    public partial class ThisAddIn : OutlookAddInBase
    {
        public ThisAddIn(Factory factory) : base(factory)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
        }

        protected override RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[] { new KomnicatorRibbon() };
        }

        protected override IFormRegionFactory[] CreateFormRegionFactories()
        {
            return new IFormRegionFactory[]
            {
                new CustomMailIm.CustomMailImFactory(),
                new CustomMailSms.CustomMailSmsFactory(),
                new CustomMailIncomeSip.CustomMailIncomeSipFactory(),
                new CustomMailOutSip.CustomMailOutSipFactory(),
                new CustomMailMissSip.CustomMailMissSipFactory(),
                new CustomMailIncomeSkype.CustomMailIncomeSkypeFactory(),
                new CustomMailOutSkype.CustomMailOutSkypeFactory(),
                new CustomMailMissSkype.CustomMailMissSkypeFactory()
            };
        }
    }

    internal static class Globals
    {
        private static ThisRibbonCollection _ribbons;

        internal static Factory Factory { get; set; }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static ThisRibbonCollection Ribbons
        {
            get { return _ribbons ?? (_ribbons = new ThisRibbonCollection(Factory.GetRibbonFactory())); }
        }
    }

    internal sealed partial class ThisRibbonCollection
    {
        internal ThisRibbonCollection(RibbonFactory factory) : base(factory)
        {
        }
    }

    public partial class KomnicatorRibbon
    {
        public KomnicatorRibbon() : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }
    }
}
