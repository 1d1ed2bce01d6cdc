/*
 * Stores a width and height in a single shared instance created on demand. Instance() supplies
 * that object, and InitInstance overwrites its two values from another instance, for example one
 * restored by serialization.
 */
using System;

namespace Penguin.AppCode.Data.Setting
{
    [Serializable()]
    public class QuickOrderNormalUserTemplateSetting
    {
        private static QuickOrderNormalUserTemplateSetting _instance;

        public int Width { get { return _width; } set { _width = value; } }
        private int _width = 0;
        public int Height { get { return _height; } set { _height = value; } }
        private int _height = 0;

        public QuickOrderNormalUserTemplateSetting()
            : base()
        {
        }

        public static QuickOrderNormalUserTemplateSetting Instance()
        {

            // Until the first call the field is null; the new object starts with both sizes at 0.
            if (_instance == null)
            {
                _instance = new QuickOrderNormalUserTemplateSetting();
            }
            return _instance;
        }

        /// <summary>
        /// Copying field by field keeps the shared object in place; passing null throws.
        /// </summary>
        public void InitInstance(QuickOrderNormalUserTemplateSetting newInstance)
        {
            _width = newInstance.Width;
            _height = newInstance.Height;
        }

    }
}
