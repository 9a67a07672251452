/*
 * Creates a per-script configuration from the base Config and then calls AddMissingTests once base
 * construction has finished.
 */
namespace MT8852BPlugIn.Script
{
    using System;
    using MT8852BPlugIn;
    using MT8852BPlugIn.Standards;

    [Serializable]
    public class ScriptConfig : Config
    {
        public ScriptConfig(int scriptNumber, MT8852B mt8852b)
            : base(scriptNumber, mt8852b)
        {
            this.AddMissingTests();
        }
    }
}
