/*
 * A picture box control that stores either a thumbnail of an image file or a clone of a given
 * picture as its Image. Each public entry point checks disposal and null input first and throws
 * numbered errors (1000–1006). Any failure while reading and thumbnailing a file is wrapped in
 * FailedToLoadImageException. Both exception classes only forward their constructor arguments to
 * OblaToException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.IO;
using OblaTo.ExceptionHandling;

namespace OblaTo.IControls.PreviewControl
{
	public class Previewer : PictureBox
	{
		private System.ComponentModel.Container components = null;

        public Previewer()
            : base()
		{
			InitializeComponent();
            InitializeNonDesignerComponents();
        }

        public Previewer(string filePath)
            : base()
        {
            this.components = null;

            if (IsDisposed) throw new OblaToObjectDisposedException(ToString(), 1000);
            if (filePath == null) throw new OblaToArgumentNullException("filePath", 1001);

            InitializeComponent();
            InitializeNonDesignerComponents();
            Load(filePath);
        }

        public void Load(string filePath)
        {
            if (IsDisposed) throw new OblaToObjectDisposedException(ToString(), 1002);
            if (filePath == null) throw new OblaToArgumentNullException("filePath", 1003);

            System.Drawing.Image source = null;
            try
            {
                FileInfo fi = new FileInfo(filePath);
                // Image.FromFile keeps the file locked until the returned image is disposed, so
                // the source is released in the finally block.
                source = Image.FromFile(fi.FullName);
                // The thumbnail is sized to the control's current Width and Height, so aspect
                // ratio is not kept. For example, a 400×300 file in a 100×100 control becomes
                // 100×100. The null callback and IntPtr.Zero are the values this API requires. The
                // image it replaces is released.
                System.Drawing.Image previous = this.Image;
                this.Image = source.GetThumbnailImage(this.Width, this.Height, null, System.IntPtr.Zero);
                if (previous != null)
                    previous.Dispose();
            }
            catch (Exception ex)
            {
                // A missing path, an invalid format or an unreadable file all surface here as
                // error 1004, with the original exception kept as inner.
                throw new FailedToLoadImageException(ToString(), 1004, ex);
            }
            finally
            {
                // The thumbnail is a separate bitmap, so disposing the full-size source leaves the
                // displayed Image intact.
                if (source != null)
                    source.Dispose();
            }
        }

        public void Load(System.Drawing.Image image)
        {
            if (IsDisposed) throw new OblaToObjectDisposedException(ToString(), 1005);
            if (image == null) throw new OblaToArgumentNullException("image", 1006);

            // Cloning gives the control its own copy, so the caller can dispose its image without
            // affecting the display. The image it replaces is released.
            System.Drawing.Image previous = this.Image;
            this.Image = (System.Drawing.Image)image.Clone();
            if (previous != null)
                previous.Dispose();
        }

        public void RefreshImage()
        {
            if (IsDisposed) throw new ObjectDisposedException(ToString());

            // Invalidate only queues a repaint; OnPaint runs later on the UI thread.
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (IsDisposed) return;

            try
            {
				// components is non-null only after InitializeComponent has run.
				if(disposing && components != null)
					components.Dispose();
            }
            finally
            {
                // The base class is disposed in finally so the window handle is freed even if
                // container disposal throws.
                base.Dispose(disposing);
			}
		}

        #region Component Designer generated code
       
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Инициализация компонентов, не управляемых дизайнером.
        /// </summary>
        private void InitializeNonDesignerComponents()
        {
            // CenterImage draws the image at its own size, centred, without scaling it.
            this.SizeMode = PictureBoxSizeMode.CenterImage;            
        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (IsDisposed) throw new ObjectDisposedException(ToString());

            base.OnPaint(pe);
        }
    }

    public class PreviewerException : OblaToException
    {
        public PreviewerException()
            : base()
        { }

        public PreviewerException(string message)
            : base(message)
        { }

        public PreviewerException(string message, int initErrorNumber)
            : base(message, initErrorNumber)
        { }

        public PreviewerException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        { }

        /// <summary>
        /// LinkDemand requires the immediate caller to have full trust; the body only defers to the
        /// base implementation.
        /// </summary>
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }

    /// <summary>
    /// Thrown by Load(string) with error number 1004 when reading or thumbnailing the file fails.
    /// </summary>
    public class FailedToLoadImageException : PreviewerException
    {
        public FailedToLoadImageException()
            : base()
        { }

        public FailedToLoadImageException(string message)
            : base(message)
        { }

        public FailedToLoadImageException(string message, int initErrorNumber)
            : base(message, initErrorNumber)
        { }

        public FailedToLoadImageException(string message, int initErrorNumber, Exception inner)
            : base(message, initErrorNumber, inner)
        { }

        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        public override Exception GetBaseException()
        {
            return base.GetBaseException();
        }
    }
}
