/*
 * Pairs a phone number with its contact and type, and builds a frozen WPF icon from a bitmap
 * resource each time the type is set. Email gives no icon, and a type with no case throws.
 * PhoneBox holds a name and number for data binding and raises change events for them and for the
 * combined display text. Each PhoneBox builds its own edit command around itself, while the delete
 * command is assigned from outside and announced when it changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;
using PelnoTro.Resources;

namespace GUI.WPF.Controls.PopupPhoneBox
{
    public class Phone
    {
        /// <summary>
        /// Backing field for TypePhone, which SetImage reads to pick the icon.
        /// </summary>
        private ElleLia.Enums.BuddyType _type;
        public Phone()
        {
            PhoneNumber = string.Empty;
            // Going through the TypePhone setter runs SetImage, so a new Phone starts with a null
            // ImagePhoneType.
            TypePhone = ElleLia.Enums.BuddyType.Email;
        }

        /// <summary>
        /// this() runs first, so the default empty number is replaced here, and the type stays
        /// Email until it is set.
        /// </summary>
        public Phone(PhoneContact contact,string phone) : this()
        {
            Contact = contact;
            PhoneNumber = phone;
        }
        
        public PhoneContact Contact { get; private set; }
        public string PhoneNumber { get; set; }

        public ElleLia.Enums.BuddyType TypePhone
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                // Every assignment re-encodes the icon, even when the value is unchanged.
                SetImage();
            }
        }

        /// <summary>
        /// Converts the bitmap by writing it to memory as PNG. The stream is rewound before
        /// decoding because Save leaves it at the end. OnLoad reads all the bytes during EndInit,
        /// so the image stays valid after the stream is disposed. Freeze makes it read-only so it
        /// can be shared across threads.
        /// </summary>
        private BitmapImage ImageConverter(System.Drawing.Bitmap bitmap)
        {
            BitmapImage result;
            using (var ms = new System.IO.MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                ms.Position = 0;
                result = new BitmapImage();
                result.BeginInit();
                result.StreamSource = ms;
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.EndInit();
                result.Freeze();
            }

            return result;
        }

        private void SetImage()
        {
            switch (_type)
            {
                case ElleLia.Enums.BuddyType.HomePhone:
                    ImagePhoneType = ImageConverter(ResourceMap.RHomePhone);
                    break;
                case ElleLia.Enums.BuddyType.MobilePhone:
                    ImagePhoneType = ImageConverter(ResourceMap.RMobilePhone);
                    break;
                case ElleLia.Enums.BuddyType.OfficePhone:
                    ImagePhoneType = ImageConverter(ResourceMap.ROfficePhone);
                    break;
                case ElleLia.Enums.BuddyType.OtherPhone:
                    ImagePhoneType = ImageConverter(ResourceMap.ROtherPhone);
                    break;
                case ElleLia.Enums.BuddyType.Email:
                    ImagePhoneType = null;
                    break;
                default:
                    // _type has already been assigned before this throws, so the setter leaves the
                    // new type stored with the old icon.
                    throw new InvalidOperationException($"Phone type is {_type}");
            }
        }

        public BitmapImage ImagePhoneType { get; private set; }
    }
    public class PhoneBox : INotifyPropertyChanged
    {
        private string _name;
        private string _phone;
        private ICommand _deleteCommand;
        private EditPhoneBoxCommand _editCommand;
        public event PropertyChangedEventHandler PropertyChanged;

        public PhoneBox()
        {
            // ID stays -1 unless the three-argument constructor sets it.
            ID =-1;
            Phone = string.Empty;
            Name = string.Empty;
            // The command gets this instance before any chained constructor assigns Name or Phone.
            _editCommand = new EditPhoneBoxCommand(this);
        }

        public PhoneBox(string name, string phone):this()
        {
            Name = name;
            Phone = phone;
        }

        public PhoneBox(string name, string phone, long id) : this(name, phone)
        {
            ID = id;
        }
        public PhoneBox( string phone) : this()
        {
            Phone = phone;
        }


        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                PropertyChangedHandler("Name");
                // PhoneNumerText is computed from Name and Phone, so both setters raise its name
                // too so that bindings refresh.
                PropertyChangedHandler("PhoneNumerText");
            }
        }
        public string Phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
                PropertyChangedHandler("Phone");
                PropertyChangedHandler("PhoneNumerText");
            }
        }

        public string PhoneNumerText
        {
            get
            {
                // For example, Name "Home" and Phone "123" give "Home: 123", while a null or empty
                // Name gives only "123".
                if (!string.IsNullOrEmpty(Name))
                    return $"{Name}: {Phone}";
                else
                    return Phone;
            }
        }
        public long ID { get; set; }

        public ICommand DeleteCommand
        {
            get
            {
                return _deleteCommand;
            }
            set
            {
                _deleteCommand = value;
                PropertyChangedHandler("DeleteCommand");
            }
        }

        public EditPhoneBoxCommand EditCommand {
            get
            {
                return _editCommand;
            }
        
        }

        /// <summary>
        /// Raises the event only when there is at least one subscriber.
        /// </summary>
        private void PropertyChangedHandler(string propery)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propery));
        }
    }
}
