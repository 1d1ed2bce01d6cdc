using System;
using System.Drawing;

namespace Penguin.Controls
{
    /// <summary>
    /// A combo box entry. ToString returns Text, so a plain list shows the text without custom
    /// drawing.
    /// </summary>
    public class ComboBoxItem
    {
        /// <summary> Item ID </summary>
        private int m_ID;
        /// <summary> Item Text </summary>
        private string m_Text;
        /// <summary> Image for item </summary>
        private Image m_Image;
        /// <summary> 
        /// Color for item 
        /// May be well suited replace one of the image
        /// that is used only to display color rectangle
        /// </summary>
        private Color m_BackColor = Color.Transparent;
        /// <summary>
        /// Raw image bytes kept apart from Image. Nothing in this class converts one into the
        /// other.
        /// </summary>
        private byte[] m_ByteImage;

        /// <summary> Image for item </summary>
        public byte[] ByteImage
        {
            get { return m_ByteImage; }
            set { m_ByteImage = value; }
        }


        /// <summary> Item ID </summary>
        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        /// <summary> Item Text </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary> Image for item </summary>
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        /// <summary> 
        /// Color for item 
        /// May be well suited replace one of the image
        /// that is used only to display color rectangle
        /// </summary>
        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        /// <summary>
        /// Default Ctor
        /// </summary> 
        public ComboBoxItem()
        {
        }

        /// <summary>
        /// Ctor with Text
        /// </summary>
        /// <param name="p_Text">Item Text</param> 
        public ComboBoxItem(System.String p_Text)
        {
            // ID defaults to 0 and Image to null when not given.
            this.m_Text = p_Text;
        }

        /// <summary>
        /// Ctor with Text and ID
        /// </summary>
        /// <param name="p_Text">Item Text</param>
        /// <param name="p_ID">Item ID</param> 
        public ComboBoxItem(System.String p_Text,
                         System.Int32 p_ID) : this(p_Text)
        {
            this.m_ID = p_ID;
        }

        /// <summary>
        /// Ctor with Text, ID and Image
        /// </summary>
        /// <param name="p_Text">Item Text</param>
        /// <param name="p_ID">Item ID</param>
        /// <param name="p_Image">Item Image</param>   
        public ComboBoxItem(System.String p_Text, System.Int32 p_ID,
                         System.Drawing.Image p_Image) : this(p_Text, p_ID)
        {
            this.m_Image = p_Image;
        }


        /// <summary>
        /// Returns null when Text was never set.
        /// </summary>
        public override string ToString()
        {
            return this.m_Text;
        }
    }
}
