/*
 * Event data that carries a webcam image and an unsigned frame buffer value. Both can be read
 * publicly, but only code in the same assembly can set them after construction.
 */
using System;

using System.Drawing;

namespace Utils.Webcam
{
    public class WebcamEventArgs : EventArgs
    {
        private Image vWebCamImage;
        private ulong vFrameBuffer = 0;
        
        public WebcamEventArgs(Image _WebCamImage, ulong _FrameBuffer)
        {
            vWebCamImage = _WebCamImage;
            vFrameBuffer = _FrameBuffer;
        }

        /// <summary>
        /// Leaves the image null and FrameBuffer at zero, for code in the same assembly to fill in
        /// through the internal setters.
        /// </summary>
        public WebcamEventArgs()
        {

        }
        public Image WebCamImage
        {
            get
            {
                return vWebCamImage;
            }
            internal set
            {
                vWebCamImage = value;
            }
        }

        public ulong FrameBuffer
        {
            get
            {
                return vFrameBuffer;
            }
            internal set
            {
                vFrameBuffer = value;
            }
        }
    }
}
