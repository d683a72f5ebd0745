using System;
using ElleLia.Common;

namespace PelnoTro.UI.Model
{
    [Serializable]
    public class TimelineFilterModel: ICloneable
    {
        #region External Members

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Including
        {
            get { return _including; }
            set { _including = value; }
        }

        public string Excluding
        {
            get { return _excluding; }
            set { _excluding = value; }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        public TimelineFilterModel()
        {
            Name = string.Empty;
            Including = string.Empty;
            Excluding = string.Empty;
            StartDate = DateTime.Now.Date;
            EndDate = DateTime.Now;
        }

        public object Clone()
        {
            var copy = new TimelineFilterModel();
            copy.Name = this.Name;
            copy.Including = this.Including;
            copy.Excluding = this.Excluding;
            copy.StartDate = this.StartDate;
            copy.EndDate = this.EndDate;
            return copy;
        }

        public void TrimFilter()
        {
            Name = Name.Trim();
            Including = Including.Trim();
            Excluding = Excluding.Trim();
        }

        #endregion

        #region Private Members
        
        private string _name;
        private string _including;
        private string _excluding;
        private DateTime _startDate;
        private DateTime _endDate;

        #endregion
    }
}
