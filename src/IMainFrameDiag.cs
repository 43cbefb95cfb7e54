using System;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// A user's response to test result.
	/// </summary>
    public enum MainFrameDiagResponse
	{
		/// <summary>
		/// Passed.
		/// </summary>
		Passed = 0,
		/// <summary>
		/// Failed.
		/// </summary>
		Failed = 1,
		/// <summary>
		/// Aborted.
		/// </summary>
		Aborted = 2
	}

    /// <summary>
    /// An indexed, growable list of diagnosis items shown by the coordinator UI.
    /// </summary>
    public interface IMainFrameDiagItemSet
    {
        /// <summary>
        /// Gets an item at the specified index.
        /// </summary>
        IMainFrameDiagItem this[int index]{ get;}

        /// <summary>
        /// Gets the number of items.
        /// </summary>
        int Count{ get;}

        /// <summary>
        /// Adds the given item.
        /// </summary>
        /// <param name="item">The item to be added.</param>
        void Add(IMainFrameDiagItem item);

        /// <summary>
        /// Erases all items.
        /// </summary>
        void Clear();
    }

	/// <summary>
	/// Represents a diagnosis item information.
	/// </summary>
    public interface IMainFrameDiagItem
    {

		/// <summary>
		/// Gets or sets a value notifying whether or not the test is enabled.
		/// </summary>
		bool Enable {get; set;}

		/// <summary>
		/// Gets or sets the type of the test.
		/// </summary>
		string TestType {get; set;}

		/// <summary>
		/// Gets or sets the result of the test.
		/// </summary>
		string TestStatus {get; set;}

	}

    /// <summary>
    /// Contract for the step dialog: register the Start action first, then call Prompt once for
    /// each step.
    /// </summary>
    public interface IMainFrameDiagPrompterUI
    {
        /// <summary>
        /// Registers the given delegate as the one to be called when diagnosis execution button is clicked.
        /// </summary>
        /// <param name="diagMethod">The delegate to be called when "start" button is clicked.</param>
        /// <param name="automatic">Notice whether or not its examination is automatic.</param>
        void SetDiagMethod(MethodInvoker diagMethod, bool automatic);

        /// <summary>
        /// Prompts the test item and the operation to do, then returns the response from a user.
        /// </summary>
        /// <param name="item">The test item to be shown.</param>
        /// <param name="instruction">The instruction to be shown.</param>
        /// <returns>The response from a user.</returns>
        MainFrameDiagResponse Prompt(string item, string instruction);
    }

    /// <summary>
    /// The UI that lists the diagnosis items, raises DoDiag to start a run and supplies the
    /// prompter used for each step.
    /// </summary>
    public interface IMainFrameDiagCoordinatorUI
    {
        /// <summary>
        /// Gets prompter.
        /// </summary>
        IMainFrameDiagPrompterUI Prompter { get; }

        /// <summary>
        /// Gets or sets a value notifying whether or not the diagnosable is enabled.
        /// </summary>
        bool Enabled {get; set;}

        /// <summary>
        /// Occurs when the execution button is clicked.
        /// </summary>
        event EventHandler DoDiag;

        /// <summary>
        /// Sets the given items.
        /// </summary>
        /// <param name="items">The set of items to be set.</param>
        void SetItems(IMainFrameDiagItemSet items);

        /// <summary>
        /// Gets the current items.
        /// </summary>
        /// <returns>The current items.</returns>
        IMainFrameDiagItemSet GetItems();
    }
}
