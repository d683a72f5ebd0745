/*
 * The form regions' constructors and factories. Each factory is registered for the message class
 * of one of the client's mail items ("IPM.Note." and the region's name), builds its manifest
 * through the region's InitializeManifest and creates the region for an item of that class.
 */
namespace OutlookIntegrationAddIn
{
    using System;
    using Microsoft.Office.Tools.Outlook;
    using FormRegion = Microsoft.Office.Interop.Outlook.FormRegion;

    internal abstract class FormRegionFactory : IFormRegionFactory
    {
        private readonly Func<FormRegion, FormRegionBase> _create;

        protected FormRegionFactory(Action<FormRegionManifest, Factory> initializeManifest, Func<FormRegion, FormRegionBase> create)
        {
            Manifest = Globals.Factory.CreateFormRegionManifest();
            initializeManifest(Manifest, Globals.Factory);
            _create = create;
        }

        public FormRegionManifest Manifest { get; private set; }

        public FormRegionBase CreateFormRegion(FormRegion formRegion)
        {
            return _create(formRegion);
        }
    }

    internal partial class CustomMailIm
    {
        public CustomMailIm(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailIm")]
        internal class CustomMailImFactory : FormRegionFactory
        {
            public CustomMailImFactory() : base(InitializeManifest, region => new CustomMailIm(region))
            {
            }
        }
    }

    internal partial class CustomMailSms
    {
        public CustomMailSms(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailSms")]
        internal class CustomMailSmsFactory : FormRegionFactory
        {
            public CustomMailSmsFactory() : base(InitializeManifest, region => new CustomMailSms(region))
            {
            }
        }
    }

    internal partial class CustomMailIncomeSip
    {
        public CustomMailIncomeSip(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailIncomeSip")]
        internal class CustomMailIncomeSipFactory : FormRegionFactory
        {
            public CustomMailIncomeSipFactory() : base(InitializeManifest, region => new CustomMailIncomeSip(region))
            {
            }
        }
    }

    internal partial class CustomMailOutSip
    {
        public CustomMailOutSip(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailOutSip")]
        internal class CustomMailOutSipFactory : FormRegionFactory
        {
            public CustomMailOutSipFactory() : base(InitializeManifest, region => new CustomMailOutSip(region))
            {
            }
        }
    }

    internal partial class CustomMailMissSip
    {
        public CustomMailMissSip(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailMissSip")]
        internal class CustomMailMissSipFactory : FormRegionFactory
        {
            public CustomMailMissSipFactory() : base(InitializeManifest, region => new CustomMailMissSip(region))
            {
            }
        }
    }

    internal partial class CustomMailIncomeSkype
    {
        public CustomMailIncomeSkype(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailIncomeSkype")]
        internal class CustomMailIncomeSkypeFactory : FormRegionFactory
        {
            public CustomMailIncomeSkypeFactory() : base(InitializeManifest, region => new CustomMailIncomeSkype(region))
            {
            }
        }
    }

    internal partial class CustomMailOutSkype
    {
        public CustomMailOutSkype(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailOutSkype")]
        internal class CustomMailOutSkypeFactory : FormRegionFactory
        {
            public CustomMailOutSkypeFactory() : base(InitializeManifest, region => new CustomMailOutSkype(region))
            {
            }
        }
    }

    internal partial class CustomMailMissSkype
    {
        public CustomMailMissSkype(FormRegion formRegion) : base(Globals.Factory, formRegion)
        {
            InitializeComponent();
        }

        [FormRegionMessageClass("IPM.Note.CustomMailMissSkype")]
        internal class CustomMailMissSkypeFactory : FormRegionFactory
        {
            public CustomMailMissSkypeFactory() : base(InitializeManifest, region => new CustomMailMissSkype(region))
            {
            }
        }
    }
}
