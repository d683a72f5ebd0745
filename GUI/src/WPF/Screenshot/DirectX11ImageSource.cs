using System;
using System.Drawing;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Device = SharpDX.Direct3D11.Device;

namespace GUI.WPF.Screenshot
{
    /// <summary>
    /// A screenshot taken through DirectX 11: the render action draws into a texture of the shot's size, which is
    /// read back into a bitmap for showing, cropping, saving and the clipboard.
    /// </summary>
    internal class DirectX11ImageSource : IImageSource
    {
        private readonly Device _device;
        private readonly Func<SharpDX.Direct3D11.Resource, Rectangle, IImageSource> _copy;
        private readonly GreenshotImageSource _image;
        private Texture2D _target;

        public DirectX11ImageSource(int width, int height, IntPtr hwnd, Texture2D texture, Device device,
            Func<IntPtr, RenderTargetView> createRenderTargetView, Action<RenderTargetView, Texture2D> render,
            Func<SharpDX.Direct3D11.Resource, Rectangle, IImageSource> copy)
        {
            _device = device;
            _copy = copy;
            _target = new Texture2D(device, new Texture2DDescription
            {
                Width = width,
                Height = height,
                MipLevels = 1,
                ArraySize = 1,
                Format = Format.B8G8R8A8_UNorm,
                SampleDescription = new SampleDescription(1, 0),
                Usage = ResourceUsage.Default,
                BindFlags = BindFlags.RenderTarget | BindFlags.ShaderResource
            });
            using (var renderTargetView = new RenderTargetView(device, _target))
            {
                render(renderTargetView, texture);
            }
            if (texture != null)
            {
                texture.Dispose();
            }
            _image = new GreenshotImageSource(ScreenCaptureByDirectX11.GetBitmape(device, _target, width, height));
        }

        public System.Windows.Media.ImageSource Source
        {
            get { return _image.Source; }
        }

        public IImageSource CopyImageByRectangle(Rectangle rectangle)
        {
            return _copy(_target, rectangle);
        }

        public void Save(string path)
        {
            _image.Save(path);
        }

        public void SaveToClipboard()
        {
            _image.SaveToClipboard();
        }

        public void Dispose()
        {
            _image.Dispose();
            if (_target != null)
            {
                _target.Dispose();
                _target = null;
            }
        }
    }
}
