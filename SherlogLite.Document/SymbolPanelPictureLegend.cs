/*
 * Builds a panel picture legend whose icon set depends on a panel type string. Every icon is read
 * from embedded assembly resources into the inherited icon properties. Hatch panels get six extra
 * icons, and all panels get the two leak icons. Generate is called from the constructor once the
 * icons are set.
 */
using System;
using Dataweb.NShape.Advanced;
using Dataweb.NShape;
using Dataweb.NShape.GeneralShapes;
using System.Drawing;
using SherlogLite.Document.Properties;
using SherlogLite.Common;
using SherlogLite;

namespace SherlogLite.Document
{
    class SymbolPanelPictureLegend: PanelPictureLegend
    {

        /// <summary>
        /// Set once in the constructor; it picks the icons and is passed to Generate.
        /// </summary>
        public string TypePanel { get;set; }

        public SymbolPanelPictureLegend(string typePanel)
        {

            TypePanel = typePanel;

            // Ordinal, case-sensitive comparison, so only the exact text "Hatch" adds these six
            // icons; a null type throws here.
            if (TypePanel.Equals("Hatch"))
            {
                OpenHatchIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.OhvStartSymbol.ico"));
                OpenHatchEndIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.OhvEndSymbol.ico"));
                DrainIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.DrainSymbol.ico"));
                VentilatorIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.VentilatorSymbol.ico"));
                LoadingPortIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.LoadingPortSymbol.ico"));
                EmmitterIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.Emmitter.ico"));
                
            }

            // The two leak icons are loaded for every panel type, Hatch included.
            LinearLeakIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.LinearLeakSymbol.ico"));
            SpotLeakIcon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("SherlogLite.Document.Resources.Icons.SpotSymbol.ico"));
           
            // Runs last, so every icon for this panel type is already assigned.
            Generate(TypePanel);

            
        }

    }
}
