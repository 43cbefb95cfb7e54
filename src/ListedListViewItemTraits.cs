/*
 * Item traits for the List view: a font is loaded once from this class's resources and put on each
 * item.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.BELDEREX.Profile
{
	internal class ListedListViewItemTraits : ListViewItemTraits
	{
		// constructors
		static ListedListViewItemTraits()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ListedListViewItemTraits));
			font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
		}

		// interfaces
		internal override Font Font
		{
			get	{ return font;	}
		}

		// implementations
		protected override void Adjust(ListViewItem target)
		{
			// The base adjustment runs first, so this font replaces any font it set.
			base.Adjust(target);

			target.Font = font;
		}

		// specifics
		private static Font		font;
	}
}
