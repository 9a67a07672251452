/*
 * Generic base for one instrument test: it owns the test's config, limits and parsed stage
 * results, and turns them into script commands. Initialise must run before results are used,
 * because the results collection is null until then. InstrumentSetCommands emits the script switch
 * line and, when the test runs, the config and limits commands under a per-test header.
 * GetAllHopStagesResultsCommands builds one result query per hop stage. ParseAndAddResult keeps
 * only results that parse as valid.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Rendalor.SELNOVAN.CombiTest;
using System.Collections.Generic;
using System.Linq;

namespace MT8852BPlugIn.Standards
{
	[Serializable]
	public abstract class BaseTest<TConfig, TLimits, TResults> : IBaseTest, IWriteTestConfig, IReadResults,  IChannels
		where TConfig : IChannels, IWriteConfigCmd, IXmlSerializable, IInitialisable, new()
		where TLimits : IWriteConfigCmd, IXmlSerializable, IInitialisable, new()
		where TResults : IParsable, IBaseStageResult, IXmlSerializable, new()
	{
		private bool enabled;
		private bool toExecute;

		private int scriptNumber;

		private TConfig config;
		private TLimits limits;
		private Collection<TResults> results;

		private AbrivatedTestNames testName;

		private Collection<HopStage> stages;
		private Collection<string> unlockedSettings;
		private bool locked;

		private int extensionCode;

		#region " Constructors "

		/// <summary>
		/// Only for XMLSerailiseableness
		/// </summary>
		protected BaseTest()
		{
		}

		public BaseTest(int scriptNumber, AbrivatedTestNames testName, params HopStage[] stages)
		{
			this.testName = testName;
			this.scriptNumber = scriptNumber;
			this.stages = new Collection<HopStage>(stages.ToList());

			unlockedSettings = new Collection<string>();

			// Config and limits are created here but not initialised. Initialise does that and
			// also creates the results collection.
			config = new TConfig();
			limits = new TLimits();

			// Scripts 1 and 2 are locked, and Locked is passed to the config and limits command
			// builders. Any other script number leaves locked false.
			switch(this.scriptNumber)
			{
				case 1:
				case 2:
					locked = true;
					break;
			}
		}

		#endregion

		public virtual void Initialise()
		{
			config.Initialise();
			limits.Initialise();
			results = new Collection<TResults>();
		}

		#region " Test Properties "

		public ResultType OverallStatus
		{
			get
			{
				ResultType status = ResultType.NoDecision;

				// No results gives NoDecision. Otherwise the first failed result returns Failed at
				// once, and Passed needs every result to pass.
				if (results.Count > 0)
				{
					status = ResultType.Passed;
					foreach ( TResults r in results)
					{
						if (!r.Passed)
						{
							return ResultType.Failed;
						}
					}
				}
				return status;
			}
		}

		#endregion

		#region " IChannels "

		public Channel[] Channels { get { return config.Channels; } }

		#endregion

		#region " Test Settings "

		public bool Locked
		{
			get { return locked; }
		}

		public Collection<string> UnlockedSettings
		{
			get { return unlockedSettings; }
		}

		public TConfig Config
		{
			get { return config; }
		}

		public TLimits Limits
		{
			get { return limits; }
		}

		public Collection<TResults> Results
		{
			get { return results; }
		}

		public AbrivatedTestNames AbrivatedTestName
		{
			get { return testName; }
		}

		public int ScriptNumber
		{
			get { return scriptNumber; }
			protected set { scriptNumber = value; }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public bool ToExecute
		{
			get { return toExecute; }
			set { toExecute = value; }
		}

		public Collection<HopStage> Stages
		{
			get { return stages; }
		}

		public virtual IEnumerable<string> GetAllHopStagesResultsCommands()
		{
			Collection<string> cmds = new Collection<string>();
			foreach (HopStage stage in stages)
			{
				// Example: stage HopOffL of a LEMP test with ExtensionCode 3 gives "XResult
				// LEMP,HopOffL,3". A code of zero or below adds nothing.
				string command = string.Format("XResult {0},{1}{2}", AbrivatedTestName.ToString(), stage.ToString(), ExtensionCode > 0? "," + ExtensionCode : string.Empty);
				cmds.Add(command);
			}
			return cmds;
		}

		public int ExtensionCode
		{
			get { return extensionCode; }
			set { extensionCode = value; }
		}
		#endregion

		#region " Test Methods "

		/// <summary>
		/// One line switches the test on or off in its script; only when on (standard enabled and
		/// test to run) follow its config and limits commands, under a header such as "OPCFG 3,".
		/// </summary>
		public virtual IEnumerable<string> InstrumentSetCommands(bool standardEnabled)
		{
			bool on = standardEnabled && ToExecute;
			Collection<string> cmds = new Collection<string>();
			// For script 3 of a LEMP test that runs, this gives "SCPTTST 3,LEMP,ON" and the header
			// "LEMPCFG 3,". When the test is off, only the switch line is returned.
			cmds.Add("SCPTTST " + ScriptNumber.ToString() + "," + AbrivatedTestName.ToString() + "," + (on ? "ON" : "OFF"));
			if (on)
			{
				string header = AbrivatedTestName.ToString() + "CFG " + ScriptNumber.ToString() + ",";
				return cmds.Concat(config.InstrumentSetCommands(header, Locked)).Concat(limits.InstrumentSetCommands(header, Locked));
			}
			return cmds;
		}

		public void ClearResults()
		{
			results.Clear();
		}

		public void ParseAndAddResult(string result)
		{
			TResults stageResult = new TResults();

			stageResult.Parse(result);

			// A result that does not parse as valid is dropped without notice, so Results and
			// OverallStatus never see it.
			if (stageResult.Valid)
			{
				results.Add(stageResult);
			}
		}

		/// <summary>
		/// Gets a Test Result Package Class for a Test. It also runs a Clone command to be returned as a new ref.
		/// </summary>
		/// <returns>A clone of the TestResultPackage</returns>
		public object GetResult()
		{
			// The pass flag is true only for an overall Passed status, so a test with no results
			// is reported as not passed.
			TestResultPackage<TConfig, TLimits, TResults> resultPackage = new TestResultPackage<TConfig, TLimits, TResults>(AbrivatedTestName, config, limits, results, OverallStatus == ResultType.Passed);

			return resultPackage.Clone();
		}

		#endregion

		#region " Overrides "

		public override int GetHashCode()
		{
			// Built only from config and limits, so the script number, name, stages and results do
			// not affect it.
			return config.GetHashCode() ^ limits.GetHashCode();
		}

		#endregion
	}
}
