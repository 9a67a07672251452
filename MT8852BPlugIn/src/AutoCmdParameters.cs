/*
 * Subclasses hand their parameter objects to LoadParamaters once. InstrumentSetCommands then
 * prefixes each parameter's command string with the caller's header and ends the batch with
 * "*OPC?". When locked it returns an empty collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

namespace MT8852BPlugIn
{
    [Serializable]
    public abstract class AutoCmdParameters : IWriteConfigCmd
    {
        protected const string FMT_Zero = "0";

        private Collection<IToCommandString> parameters;

        [XmlIgnore()]
        public Collection<IToCommandString> Parameters
        {
            get { return parameters; }
        }

        /// <summary>
        /// Replaces any earlier list. Parameters stays null until this runs, so it must come before
        /// an unlocked InstrumentSetCommands call.
        /// </summary>
        protected void LoadParamaters(params IToCommandString[] parameters)
        {
            this.parameters = new Collection<IToCommandString>(parameters.ToList());
        }

        public Collection<string> InstrumentSetCommands(string header, bool locked)
        {
            var cmds = new Collection<string>();
            if (!locked)
            {
                foreach (IToCommandString parameter in Parameters)
                {

                    cmds.Add(header + parameter.ToCommandString());
                }
                cmds.Add("*OPC?");
            }
            return cmds;
        }
    }
}
