/*
 * Splits the selector pane into a settings UI and a set-control UI, both reached through the outer
 * pane. The outer pane also exposes its Windows Forms Control and a visibility event. The settings
 * UI carries status, diagnosis, a diagnosis prompter and field coordinators for the output and the
 * HV, HC and HP SMU inputs. The set-control UI covers auto detection and applying changes.
 */
using System;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	public interface IAgN1258ASelectorPane
	{
		bool Enabled
		{
			get;
			set;
		}


		IAgN1258ASelectorUI SelectorUI
		{
			get;
		}

		IAgN1258ASelectorSetControlUI SelectorSetControlUI
		{
			get;
		}

		/// <summary>
		/// The host uses this Control to place the pane in its own layout.
		/// </summary>
		System.Windows.Forms.Control Control
		{
			get;
		}

		event EventHandler VisibleChanged;

	}

	public interface IAgN1258ASelectorUI
	{
		event EventHandler EnabledChanged;
		event EventHandler HvSmuSeriesResistorSwitched;
		event EventHandler DiagnosisStarted;

		bool Enabled
		{
			get;
			set;
		}

		bool HvSmuSeriesResistorEnabled
		{
			get;
			set;
		}

		string Status
		{
			get;
			set;
		}

		bool Diagnosable
		{
			get;
			set;
		}

		string Diagnosis
		{
			get;
			set;
		}

		/// <summary>
		/// Returns the same prompter contract that the diagnosis prompter dialog implements, with
		/// SetDiagMethod to be called before Prompt.
		/// </summary>
		IMainFrameDiagPrompterUI DiagPrompter
		{
			get;
		}

		IDescriptorFieldCoordinator Output
		{
			get;
		}

		IDescriptorFieldCoordinator HvSmuInput
		{
			get;
		}

		IDescriptorFieldCoordinator HcSmuInput
		{
			get;
		}

		IDescriptorFieldCoordinator HpSmuInput
		{
			get;
		}
	}

	public interface IAgN1258ASelectorSetControlUI
	{
		event EventHandler AutoDetectionChanged;
		event EventHandler ModificationApplied;

		/// <summary>
		/// AutoDetectionApplicable is a separate flag from AutoDetection, so whether the option can
		/// be used is controlled apart from its current value.
		/// </summary>
		bool AutoDetectionApplicable
		{
			get;
			set;
		}

		bool AutoDetection
		{
			get;
			set;
		}
	}

}
