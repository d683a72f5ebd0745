using System.Collections.Generic;

namespace ElleLia.SoapEngine.EventHandlers
{
    /// <summary>
    /// Структура дерева почтовых папок пользователя.
    /// </summary>
    public class MailFolder : IMailFolder
    {
        /// <summary>
        /// Идентификатор.
        /// </summary>
        public string ID { get; private set; }

        /// <summary>
        /// Имя папки.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Коллекция вложенных папок.
        /// </summary>
        public List<MailFolder> Childrens { get; set; }

        /// <summary>
        /// Выделение элемента дерева. Затем проброс на представление - Выделение узла.
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Открытость папки. Затем проброс на представление - Открытие дерева.
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Признак что данный элемент был уже загружен в дерево.
        /// </summary>
        public bool IsWasLoad { get; set; }

        /// <summary>
        /// Родительская папка.
        /// </summary>
        public IMailFolder Parent { get; private set; }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="id">Идентификатор.</param>
        /// <param name="name">Имя папки.</param>
        public MailFolder(string id, string name)
        {
            ID = id;
            Name = name;

            Childrens = new List<MailFolder>();
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="id">Идентификатор.</param>
        /// <param name="name">Имя папки.</param>
        /// <param name="parent">Родительская папка.</param>
        public MailFolder(string id, string name, IMailFolder parent)
            : this(id, name)
        {
            if (parent != null)
            {
                Parent = parent;
            }
        }
    }
}
