/*
 * A protocol name with an account count, where equality and hashing use Name alone, so a HashSet
 * in ActiveAccounts keeps one entry per name.
 */
using System;
using System.ComponentModel;

namespace GUI.Infrastructure.SystemStatistic
{
    /// <summary>
    /// Container for data about validate accounts by protocol
    /// </summary>
    public class Protocol
    {
        #region Constructor

        public Protocol(string name, int count)
        {
            this.Name = name;
            this.Count = count;
        } 

        #endregion

        #region Public Properties

        public string Name { get; private set; }
        public int Count { get; private set; } 

        #endregion

        #region Overrides
       
        public override int GetHashCode()
        {
            
            // A null Name throws here, including when the object is added to a HashSet.
            return Name.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool result = false;
            var protocol = obj as Protocol;
            if (protocol == null)
            {
                return result;
            }

            // Reference equality is tried first, then the names are compared, so Protocol("X", 1)
            // equals Protocol("X", 7) and a second Add to a set is ignored.
            result = base.Equals(obj);
            if (!result)
            {
                result = protocol.Name == Name;
            }

            return result;
        } 

        #endregion

    }
}
