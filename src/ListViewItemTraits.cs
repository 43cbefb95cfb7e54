/*
 * Defines reusable styling for list view items. The base class applies empty fore and back
 * colours, and the detailed variant also applies a font that is loaded once from that class's
 * resources.
 */
namespace Agilent.BELDEREX.Profile {
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.GuiModels;

    internal abstract class ListViewItemTraits {
        private readonly static Color foreColor = Color.Empty;
        private readonly static Color backColor = Color.Empty;

	    internal Color ForeColor { get { return foreColor; } }
	    internal Color BackColor { get { return backColor; } }

        internal abstract Font Font { get; }

        /// <summary>
        /// A null target throws ArgumentNullException before Adjust runs, so overrides can assume a
        /// non-null item.
        /// </summary>
        internal void ApplyTo(ListViewItem target) {
	        if (target == null) {
		        throw new ArgumentNullException();
	        }
	        Adjust(target);
        }

        protected virtual void Adjust(ListViewItem target) {
	        target.ForeColor = foreColor;
	        target.BackColor = backColor;
        }
    }

    internal class DetailedListViewItemTraits : ListViewItemTraits {
        /// <summary>
        /// Loaded once in the static initializer from this type's resources and shared by every
        /// instance and every item it styles.
        /// </summary>
        private readonly static Font font = ((Font)(new ResourceManager(typeof(DetailedListViewItemTraits)).GetObject("$this.Font")));

        internal override Font Font { get { return DetailedListViewItemTraits.font; } }

        protected override void Adjust(ListViewItem target) {
            // The base colours are applied first, then the font.
            base.Adjust(target);
            target.Font = DetailedListViewItemTraits.font;
        }
    }
}
