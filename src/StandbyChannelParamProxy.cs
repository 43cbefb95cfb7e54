/*
 * Exposes one standby channel assignment's unit, mode, source and compliance settings as
 * descriptor and numeric proxy objects whose delegates read and write that assignment directly.
 * Each proxy is built on the first get of its property and cached in a field, so later gets return
 * the same instance. Every value get and set, including Standby, goes straight to the assignment
 * passed to the constructor. Only the unit proxy receives script delegates, and those ignore input
 * and return null; the other proxies get null in those slots.
 */
using System;
using System.Runtime.Remoting.Messaging;

using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.GuiModels.Applications;

namespace Agilent.BELDEREX.Profile
{
	public class StandbyChannelParamProxy : ParamProxy
	{
		/// <summary>
		/// Every private delegate below reads or writes this object; it is set once in the
		/// constructor and not null-checked here.
		/// </summary>
		private IStandbyChannelAssignment assignment;
		/// <summary>
		/// These four stay null until the matching property's first get.
		/// </summary>
		private DescriptorProxy unitProxy;
		private DescriptorProxy modeProxy;
		private NumericProxy sourceProxy;
		private NumericProxy complianceProxy;

		/// <summary>
		/// Constructor
		/// </summary>
		public StandbyChannelParamProxy(IStandbyChannelAssignment assignment)
		{
			//Add auto reference
			AddAutoRef(this.assignment = assignment);

			//initialize
			unitProxy = null;
			modeProxy = null;
			sourceProxy = null;
			complianceProxy = null;
		}

		public IDescriptorProxy UnitProxy
		{
			get
			{
				if (unitProxy != null)
				{
					return unitProxy;
				}

				// The first get builds the proxy from the five unit delegates and stores it in the
				// field as part of the return, so every later get takes the early return above.
				return unitProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod(SetUnitValue),
					new DescriptorProxy.GetValueMethod(GetUnitValue),
					new DescriptorProxy.SetScriptMethod(SetUnitScript),
					new DescriptorProxy.GetScriptMethod(GetUnitScript),
					new DescriptorProxy.EnumeratingMethod(EnumerateUnits));
			}
		}

		public IDescriptorProxy ModeProxy
		{
			get
			{
				if (modeProxy != null)
				{
					return modeProxy;
				}

				// Mode has no script form, so both script delegate slots are passed as null.
				return modeProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod(SetModeValue),
					new DescriptorProxy.GetValueMethod(GetModeValue),
					null,
					null,
					new DescriptorProxy.EnumeratingMethod(EnumerateModes));
			}
		}

		public INumericProxy SourceProxy
		{
			get
			{
				if (sourceProxy != null)
				{
					return sourceProxy;
				}

				// The candidate list and unit string are not captured here; GetSourceCandidates
				// and GetSourceUnit read assignment.Sources and assignment.SourceUnit on each
				// call.
				return sourceProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(SetSourceValue),
					new NumericProxy.GetValueMethod(GetSourceValue),
					null,
					null,
					new NumericProxy.EnumeratingMethod(GetSourceCandidates),
					new NumericProxy.GettingUnitMethod(GetSourceUnit));
			}
		}

		public INumericProxy ComplianceProxy
		{
			get
			{
				if (complianceProxy != null)
				{
					return complianceProxy;
				}

				return complianceProxy = new NumericProxy(
					new NumericProxy.SetValueMethod(SetComplianceValue),
					new NumericProxy.GetValueMethod(GetComplianceValue),
					null,
					null,
					new NumericProxy.EnumeratingMethod(GetComplianceCandidates),
					new NumericProxy.GettingUnitMethod(GetComplianceUnit));
			}
		}

		public bool Standby
		{
			get
			{
				return assignment.Standby;
			}
			set
			{
				assignment.Standby = value;
			}
		}

		/// <summary>
		/// Read-only here; only Standby has a setter.
		/// </summary>
		public bool CanStandby
		{
			get
			{
				return assignment.CanStandby;
			}
		}

		#region privates

		private void SetUnitValue(IDescriptor value)
		{
			assignment.Unit = value;
		}

		private IDescriptor GetUnitValue()
		{
			return assignment.Unit;
		}

		/// <summary>
		/// Accepts and discards the script text, and GetUnitScript always returns null, so the unit
		/// proxy never holds a script.
		/// </summary>
		private void SetUnitScript(String value)
		{
		}

		private String GetUnitScript()
		{
			return null;
		}

		private IDescriptorSet EnumerateUnits()
		{
			return assignment.Units;
		}

		private void SetModeValue(IDescriptor value)
		{
			assignment.Mode = value;
		}

		private IDescriptor GetModeValue()
		{
			return assignment.Mode;
		}

		private IDescriptorSet EnumerateModes()
		{
			return assignment.Modes;
		}

		private void SetSourceValue(IQualifiedDouble value)
		{
			assignment.Source = value;
		}

		private IQualifiedDouble GetSourceValue()
		{
			return assignment.Source;
		}

		private IQualifiedDouble[] GetSourceCandidates()
		{
			return assignment.Sources;
		}

		private String GetSourceUnit()
		{
			return assignment.SourceUnit;
		}

		private void SetComplianceValue(IQualifiedDouble value)
		{
			assignment.Compliance= value;
		}

		private IQualifiedDouble GetComplianceValue()
		{
			return assignment.Compliance;
		}

		private IQualifiedDouble[] GetComplianceCandidates()
		{
			return assignment.Compliances;
		}

		private String GetComplianceUnit()
		{
			return assignment.ComplianceUnit;
		}

		#endregion privates
	}
}
