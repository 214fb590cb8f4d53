using System.Drawing;

namespace Components.Agenda.Management
{
    /// <summary>
    /// Représente les propriétés nécessaires au tracé d'un rectangle à l'écran, ainsi que son texte encapsulé
    /// </summary>
    public class RectangleInfo
    {
        /// <summary>
        /// Rectangle où dessiner cette partie
        /// </summary>
        public Rectangle Rectangle;

        /// <summary>
        /// Texte à mettre à l'intérieur
        /// </summary>
        public string Text;

        /// <summary>
        /// Police du texte
        /// </summary>
        public Font TextFont;

        /// <summary>
        /// Couleur du texte
        /// </summary>
        public Color TextColor;

        /// <summary>
        /// Couleur de fond
        /// </summary>
        public Color BackColor;

        /// <summary>
        /// Couleur de la bordure
        /// </summary>
        public Pen BorderPen;

        ///<summary>
        /// Initialise une nouvelle instance de la classe RectangleInfo
        /// </summary>
        public RectangleInfo()
        {
            // These defaults give a white cell with black 12-point Times New Roman text, a silver
            // border and empty text, so no field is null before use.
            BackColor = Color.White;
            Rectangle = new Rectangle();
            TextFont = new Font("Times new Roman", 12);
            TextColor = Color.Black;
            BorderPen = new Pen(Color.Silver);
            Text = "";
        }

    }
}
