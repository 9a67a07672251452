/*
 * Describes one communications type for selection and display. It keeps the given Type, a display
 * name derived once from that type's simple name, and an SRQ notify method that callers may set
 * later. ToString returns the derived name, so lists of these objects show that name.
 */
namespace MT8852BPlugIn.GPIBComms
{
    using System;

    [Serializable]
    public class GPIBCommsInfo
    {
        #region Fields
        private Type commsType;
 
        private string name;

        /// <summary>
        /// Holds its type's default value until the SRQNotifyMethod setter is called.
        /// </summary>
        private SRQNotifyMethod notifyMethod;

        
        #endregion

        #region Constructors
        public GPIBCommsInfo(Type commsType)
        {
            this.commsType = commsType;
            // Name is fixed here and never recomputed; a null commsType throws
            // NullReferenceException on this line.
            name = StringExtensions.Seperate(commsType.Name);
        }
        #endregion

        #region Properties

        public Type CommsType
        {
            get
            {
                return commsType;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public SRQNotifyMethod SRQNotifyMethod
        {
            get
            {
                return notifyMethod;
            }
            set
            {
                notifyMethod = value;
            }
        }

        #endregion

        #region Methods
        public override string ToString()
        {
            return Name;
        } 

        #endregion

    }
}
