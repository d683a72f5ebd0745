using System.Windows.Forms;

namespace GarviDex.Objects
{
    public class UCErrorControlMessage
    {
        /// <summary>
        /// Контрол с ошибкой
        /// </summary>
        public Control Control { get; set; }

        /// <summary>
        /// Сообщения используемое для выравнивания описания к Control
        /// </summary>
        public string Message { get; set; }

        public UCErrorControlMessage(Control control, string message)
        {
            Control = control;
            Message = message;
        }
    }
}
