/*
 * Captures the whole desktop with DXGI desktop duplication and Direct3D 11, draws every monitor
 * into one render target, and can crop textures and read them back as a GDI Bitmap.
 * MakeImageSource hands DirectX11ImageSource the shared device, the window handle and three
 * callbacks. CreateRenderTargetView opens a shared surface for drawing. RenderDesktop acquires
 * each output's frame and draws it as a textured quad at that monitor's place.
 * CopyImageByRectangle crops into a new texture that later redraws with RenderTexture. All of
 * these use the one _device and _factory from InitDevice, and Draw relies on the shaders, input
 * layout, sampler and topology that InitContext binds to the immediate context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using NLog;
using SharpDX;
using SharpDX.Direct3D;
using SharpDX.Direct3D11;
using SharpDX.DXGI;
using Debugger = System.Diagnostics.Debugger;
using Device = SharpDX.Direct3D11.Device;
using Rectangle = System.Drawing.Rectangle;
using Resource = SharpDX.DXGI.Resource;
using PixelFormat = System.Drawing.Imaging.PixelFormat;
using Bitmap = System.Drawing.Bitmap;
using Debug = System.Diagnostics.Debug;
using Buffer = SharpDX.Direct3D11.Buffer;
using Screen = System.Windows.Forms.Screen;

namespace GUI.WPF.Screenshot
{
    /// <summary>
    /// LicenseManager checks the class before its first use; the nested DirectXData and Frame
    /// classes are checked the same way.
    /// </summary>
    [LicenseProvider(typeof(SkylockLicense))]
    class ScreenCaptureByDirectX11 : IScreenCapture, IDisposable
    {
        /// <summary>
        /// A failed Validate throws inside the static constructor, so the type cannot be
        /// initialised and every later use fails as well.
        /// </summary>
        static ScreenCaptureByDirectX11()
        {            LicenseManager.Validate(typeof(ScreenCaptureByDirectX11));
            RLogger = LogManager.GetCurrentClassLogger();
}
        /// <summary>
        /// Handle of the target window, passed to the swap chain and to every image source built
        /// here.
        /// </summary>
        private IntPtr _hwndWindow;
        /// <summary>
        /// Device creation walks this list from first to last and takes the highest level the
        /// hardware supports, from 11_0 down to 9_1.
        /// </summary>
        private readonly FeatureLevel[] RfeatureLevel = {
            FeatureLevel.Level_11_0, FeatureLevel.Level_10_1,
            FeatureLevel.Level_10_0, FeatureLevel.Level_9_3,
            FeatureLevel.Level_9_2, FeatureLevel.Level_9_1
        };

        /// <summary>
        /// POSITION is read as four floats at byte 0 and TEXCOORD as two floats at byte 16; the
        /// vertex stride comes from Marshal.SizeOf(Vertex), and the layout is checked against the
        /// vertex shader's input signature in InitContext.
        /// </summary>
        private readonly InputElement[] RLayout = {
            new InputElement("POSITION",0,Format.R32G32B32A32_Float,0),
            new InputElement("TEXCOORD",0,Format.R32G32_Float,16)
        };

        /// <summary>
        /// Factory used to enumerate adapters and their outputs, and queried for Factory2 when a
        /// swap chain is made.
        /// </summary>
        private Factory _factory;
        private Device _device;
        /// <summary>
        /// Released in Dispose together with the device and factory.
        /// </summary>
        private SwapChain1 _swapChain;
        /// <summary>
        /// Pipeline objects owned by this instance, released in Dispose.
        /// </summary>
        private DirectXData _data;

        private static readonly Logger RLogger;

        /// <summary>
        /// Size in pixels of the combined target; GetVertex divides by half of each, so both must
        /// be non-zero.
        /// </summary>
        private int _width;
        private int _height;

        /// <summary>
        /// Creates a duplication on every output and releases it at once, so a failure on any
        /// output surfaces as an exception while success leaves nothing held.
        /// </summary>
        private void TryGetOutputDuplication()
        {
            if (HandleSkylock.isRegisterRuning(384)) return;

            foreach (var adpter in _factory.Adapters)
            {
                foreach (var output in adpter.Outputs)
                {
                    Output1 output1 = null;
                    OutputDuplication outputDuplication = null;
                    try
                    {
                        output1 = output.QueryInterface<Output1>();
                        outputDuplication = output1.DuplicateOutput(_device);
                    }
                    finally
                    {

                        outputDuplication?.Dispose();
                        output1?.Dispose();
                        // Each Output from the enumeration carries its own COM reference, so it is
                        // released whether duplication succeeded or threw.
                        output.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Turns a raw DXGI surface pointer into a render target on this device by opening the
        /// surface through its shared handle. The intermediate wrappers are released as soon as the
        /// view exists, because the view keeps its own reference to the texture; the caller owns
        /// the returned view.
        /// </summary>
        private RenderTargetView CreateRenderTargetView(IntPtr resource)
        {
            Surface surface = new Surface(resource);
            Resource res = surface.QueryInterface<Resource>();
            IntPtr sharedHandle = res.SharedHandle;
            res.Dispose();

            SharpDX.Direct3D11.Resource resource1 =
                _device.OpenSharedResource<SharpDX.Direct3D11.Resource>(sharedHandle);
            Texture2D tex = resource1.QueryInterface<Texture2D>();
            resource1.Dispose();

            // MipSlice 0 targets the full-size level, and the format is copied so that the view
            // matches the opened texture.
            RenderTargetViewDescription descrip = new RenderTargetViewDescription
            {
                Format = tex.Description.Format,
                Dimension = RenderTargetViewDimension.Texture2D,
                Texture2D = { MipSlice = 0 }
            };

            RenderTargetView rtv = new RenderTargetView(_device, tex, descrip);
            tex.Dispose();
            return rtv;
        }

        /// <summary>
        /// Draws every monitor's current frame into one target at its desktop position. The offsets
        /// move the most negative monitor coordinate to zero: with a monitor at X = -1920 beside
        /// the primary, xOffset is 1920, so that monitor starts at pixel 0 and the primary at 1920.
        /// </summary>
        private void RenderDesktop(RenderTargetView renderTargetView, Texture2D texure)
        {
            if (HandleSkylock.isRegisterRuning(388))
                return;

            Adapter[] adapters = _factory.Adapters;
            var screens = Screen.AllScreens;
            var xOffest = Math.Abs(screens.Min(s => s.Bounds.X));
            var yOffset = Math.Abs(screens.Min(s => s.Bounds.Y));

            foreach (var adapter in adapters)
            {
                foreach (var output in adapter.Outputs)
                {
                    Frame frame = null;
                    try
                    {
                        frame = GetDesctopFram(output);

                        var outDeskPtop = output.Description;
                        var vertexes = GetVertex(xOffest, yOffset, outDeskPtop);

                        Draw(renderTargetView, frame.Texture2d, vertexes);
                    }
                    finally
                    {
                        // ReleaseFrame must come before disposal so the duplication can hand out
                        // its next frame; a failure there is only logged, so the frame and output
                        // are still released.
                        if (frame != null)
                        {
                            try
                            {
                                frame.OutputDuplication.ReleaseFrame();
                            }
                            catch (Exception e)
                            {
                                RLogger.Error(e);
                            }
                            frame.Dispose();
                        }
                        output.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Maps one output's desktop rectangle, shifted by the offsets and scaled by the DPI
        /// factors, into normalised device coordinates: x = px / halfWidth - 1, and y = -(py /
        /// halfHeight - 1), which flips pixel rows into the upward NDC axis. Example with _width
        /// 3840, _height 1080, scale 1, and an output shifted to left 1920, width 1920: x runs from
        /// 0 to 1, top 0 gives y = 1 and bottom 1080 gives y = -1, so the quad fills the right
        /// half.
        /// </summary>
        private Vertex[] GetVertex(int xOffest, int yOffset, SharpDX.DXGI.OutputDescription outDesk)
        {
            if (HandleSkylock.isRegisterRuning(392))
                return null;

            var halfWidth = (float)_width / 2;
            var halfHeight = (float)_height / 2;
            var left = ((float)outDesk.DesktopBounds.Left + xOffest) * (float)DpiAdjustment.FromScreenScaleX;
            var top = ((float)outDesk.DesktopBounds.Top + yOffset) * (float)DpiAdjustment.FromScreenScaleY;
            var width = (int)((outDesk.DesktopBounds.Right - outDesk.DesktopBounds.Left) * DpiAdjustment.FromScreenScaleX);
            var heigth = (int)((outDesk.DesktopBounds.Bottom - outDesk.DesktopBounds.Top) * DpiAdjustment.FromScreenScaleY);

            // Two triangles: bottom-left, top-left, bottom-right, then bottom-right, top-left,
            // top-right. V is 1 at the bottom because texture rows run top to bottom.
            var vertexes = new Vertex[6];

            vertexes[0].Pos = new Vector3(left / halfWidth - 1, (((top + heigth) / halfHeight - 1) * -1), 0);
            vertexes[0].TexCoord = new Vector2(0f, 1f);
            vertexes[1].Pos = new Vector3(vertexes[0].Pos.X, ((top / halfHeight - 1) * -1), 0);
            vertexes[1].TexCoord = new Vector2(0f, 0f);
            vertexes[2].Pos = new Vector3((left + width) / halfWidth - 1, vertexes[0].Pos.Y, 0);
            vertexes[2].TexCoord = new Vector2(1f, 1f);
            // Reuses the shared corners so that both triangles wind the same way.
            vertexes[3] = vertexes[2];
            vertexes[4] = vertexes[1];
            vertexes[5].Pos = new Vector3(vertexes[2].Pos.X, vertexes[1].Pos.Y, 0);
            vertexes[5].TexCoord = new Vector2(1f, 0f);

            return vertexes;
        }

        /// <summary>
        /// Packs the vertices into unmanaged memory and uploads them as a vertex buffer. It wraps
        /// the texture in a shader resource view, sets a viewport covering the whole target, binds
        /// the view at slot 0 and draws. Shaders, input layout, sampler and topology are not set
        /// here; they come from InitContext.
        /// </summary>
        private void Draw(RenderTargetView renderTargetView, Texture2D texture, Vertex[] vertices)
        {

            if (HandleSkylock.isRegisterRuning(396))
            {


                // The view's resource is a fresh reference; it is queried as a Texture2D only to
                // read the target's width and height for the viewport.
                var viewResource = renderTargetView.Resource;
                var tex = viewResource.QueryInterface<Texture2D>();
                viewResource.Dispose();
                var textDesc = texture.Description;
                var renderDesc = tex.Description;
                var vertexStride = Marshal.SizeOf(typeof(Vertex));

                // One block of stride × count bytes, with vertex i written at offset i × stride.
                // It is freed at the end, after the buffer constructor has copied it into GPU
                // memory.
                var temp = Marshal.AllocHGlobal(vertexStride * vertices.Length);
                for (int i = 0; i < vertices.Length; i++)
                {
                    var temp1 = new IntPtr(temp.ToInt64() + i * vertexStride);
                    Marshal.StructureToPtr(vertices[i], temp1, false);
                }


                // For a single-level desktop texture this gives MostDetailedMip 0 and MipLevels 1.
                ShaderResourceViewDescription srvdesc = new ShaderResourceViewDescription()
                {
                    Format = textDesc.Format,
                    Dimension = ShaderResourceViewDimension.Texture2D,
                    Texture2D = new ShaderResourceViewDescription.Texture2DResource()
                    {
                        MostDetailedMip = textDesc.MipLevels - 1,
                        MipLevels = textDesc.MipLevels
                    }
                };

                ShaderResourceView srv = new ShaderResourceView(_device, texture, srvdesc);


                BufferDescription vertexBufferDesc = new BufferDescription()
                {
                    Usage = ResourceUsage.Default,
                    SizeInBytes = vertexStride * vertices.Length,
                    BindFlags = BindFlags.VertexBuffer,
                    CpuAccessFlags = CpuAccessFlags.None
                };

                Buffer buffer = new Buffer(_device, temp, vertexBufferDesc);

                var stdie = vertexStride;
                var offset = 0;
                var buffers = new[] { buffer };
                var stdies = new[] { stdie };
                var offsets = new[] { offset };


                // A viewport over the full target makes NDC -1..1 span its whole width and height,
                // which is what GetVertex's mapping assumes.
                var viewPortF = CreateViewport(renderDesc.Width, renderDesc.Height);
                _device.ImmediateContext.Rasterizer.SetViewport(viewPortF);
                _device.ImmediateContext.OutputMerger.SetRenderTargets(renderTargetView);
                _device.ImmediateContext.PixelShader.SetShaderResource(0, srv);
                _device.ImmediateContext.InputAssembler.SetVertexBuffers(0, buffers, stdies, offsets);
                _device.ImmediateContext.Draw(vertices.Length, 0);

                // Submits the queued commands to the GPU now rather than when the driver chooses.
                _device.ImmediateContext.Flush();


                // The views and buffer are released here; the unmanaged vertex copy is released
                // afterwards.
                srv.Dispose();
                buffer.Dispose();
                tex.Dispose();

                Marshal.FreeHGlobal(temp);
            }
        }

        /// <summary>
        /// Builds the vertex and pixel shaders from the Sharder bytecode and binds them, then
        /// creates the input layout, a linear sampler and the triangle-list topology. Everything is
        /// gathered in one DirectXData so it can be released together.
        /// </summary>
        private DirectXData InitContext(int width, int height)
        {
            DirectXData xData = null;
            InputLayout inputLayout = null;
            if (!HandleSkylock.isRegisterRuning(400))
            {
                xData = new DirectXData
                {
                    VertexShader = new VertexShader(_device, Sharder.g_VS, null),
                };

                _device.ImmediateContext.VertexShader.Set(xData.VertexShader);


                xData.PixelShader = new PixelShader(_device, Sharder.g_PS, null);
                _device.ImmediateContext.PixelShader.Set(xData.PixelShader);

                // The input layout takes the vertex shader bytecode because Direct3D checks
                // RLayout against that shader's input signature.
                inputLayout = new InputLayout(_device, Sharder.g_VS, RLayout);
                xData.InputLayout = inputLayout;
            }
            _device.ImmediateContext.InputAssembler.InputLayout = inputLayout;


            var sampler = CreateSampleLinear();
            xData.Sampler = sampler;

            // Every three vertices form a separate triangle, so each six-vertex quad draws two
            // triangles.
            _device.ImmediateContext.InputAssembler.PrimitiveTopology = PrimitiveTopology.TriangleList;
            _device.ImmediateContext.PixelShader.SetSampler(0, sampler);

            return xData;
        }


        /// <summary>
        /// Linear filtering smooths frames that are scaled by the DPI factors. Clamp stops samples
        /// at the edges from wrapping to the opposite side, and the LOD range 0 to float.MaxValue
        /// leaves every mip level available.
        /// </summary>
        private SamplerState CreateSampleLinear()
        {

            var descripDesc = new SamplerStateDescription
            {
                Filter = Filter.MinMagMipLinear,
                AddressU = TextureAddressMode.Clamp,
                AddressV = TextureAddressMode.Clamp,
                AddressW = TextureAddressMode.Clamp,
                ComparisonFunction = Comparison.Never,
                MinimumLod = 0,
                MaximumLod = float.MaxValue
            };

            var samplerDesk = new SamplerState(_device, descripDesc);
            return samplerDesk;
        }

        /// <summary>
        /// Viewport anchored at the target's origin, covering width × height with depth 0 to 1.
        /// </summary>
        private static ViewportF CreateViewport(int width, int height)
        {
            var viewport = new ViewportF
            {
                Width = width,
                Height = height,
                MinDepth = 0,
                MaxDepth = 1,
                X = 0,
                Y = 0
            };
            return viewport;
        }

        /// <summary>
        /// A new device and factory are made only when no live device exists, so repeated calls
        /// reuse them; BgraSupport is requested for the B8G8R8A8 surfaces this class uses.
        /// </summary>
        private void InitDevice()
        {
            if (_device == null || _device.IsDisposed)
            {
                _device = new Device(DriverType.Hardware, DeviceCreationFlags.BgraSupport, RfeatureLevel);
                _factory = new Factory1();
            }
        }

        /// <summary>
        /// The IsDisposed and null checks make repeated calls, including the one from the
        /// finalizer, release each object at most once.
        /// </summary>
        public void Dispose()
        {
            if (_device != null && !_device.IsDisposed)
                _device.Dispose();
            if (_swapChain != null && !_swapChain.IsDisposed)
                _swapChain.Dispose();
            _data?.Dispose();
            if (_factory != null && !_factory.IsDisposed)
                _factory.Dispose();
        }

        /// <summary>
        /// No GC.SuppressFinalize is called, so this finalizer also runs after an explicit Dispose
        /// and relies on those checks.
        /// </summary>
        ~ScreenCaptureByDirectX11()
        {
            Dispose();
        }

        /// <summary>
        /// Creates a single-buffer, 8-bit BGRA, non-multisampled swap chain for _hwndWindow.
        /// Factory2 is queried because creating a SwapChain1 for a window handle needs the DXGI 1.2
        /// factory, and the query throws if that factory is not available.
        /// </summary>
        private SwapChain1 CreateSwapChain(int width, int height)
        {
            SwapChain1 result = null;
            SwapChainDescription1 descr = new SwapChainDescription1()
            {
                SwapEffect = SwapEffect.Sequential,
                BufferCount = 1,
                Width = width,
                Height = height,
                Format = Format.B8G8R8A8_UNorm,
                Usage = Usage.RenderTargetOutput,
                SampleDescription =
                {
                    Count = 1,
                    Quality = 0
                }
            };

            var dxgiFactory = _factory.QueryInterface<Factory2>();

            result = new SwapChain1(dxgiFactory, _device, _hwndWindow, ref descr, null, null);
            dxgiFactory.Dispose();



            return result;
        }


        /// <summary>
        /// Passing a null texture makes the source draw the live desktop through RenderDesktop;
        /// crops go through CopyImageByRectangle.
        /// </summary>
        public IImageSource MakeImageSource()
        {
            RLogger.Log(LogLevel.Info, "xử ys");
            DirectX11ImageSource imageSource = null;
            imageSource = new DirectX11ImageSource(_width, _height, _hwndWindow, null, _device, CreateRenderTargetView,
                RenderDesktop, CopyImageByRectangle);
            return imageSource;
        }

        /// <summary>
        /// Makes a texture with the source's description but the rectangle's size and copies that
        /// region from subresource 0 into its corner. Region right and bottom are exclusive: a
        /// 200×100 rectangle at (100, 50) copies x 100 to 299 and y 50 to 149. The returned source
        /// owns the new texture, redraws it with RenderTexture, and sends further crops back here.
        /// </summary>
        public IImageSource CopyImageByRectangle(SharpDX.Direct3D11.Resource resource, Rectangle rectangle)
        {
            Texture2D resourceTexture = null;
            Texture2D texture = null;
            if (!HandleSkylock.isRegisterRuning(404))
            {
                resourceTexture = resource.QueryInterface<Texture2D>();
                var descrip = resourceTexture.Description;
                descrip.Width = rectangle.Width;
                descrip.Height = rectangle.Height;
                texture = new Texture2D(_device, descrip);
            }
            var resourceRegion = new ResourceRegion(rectangle.Left, rectangle.Top, 0,
                rectangle.Right, rectangle.Bottom, 1);

            _device.ImmediateContext.CopySubresourceRegion(resource, 0, resourceRegion, texture, 0, 0, 0, 0);

            DirectX11ImageSource imageSource = new DirectX11ImageSource(rectangle.Width, rectangle.Height,
                _hwndWindow, texture, _device, CreateRenderTargetView, RenderTexture, CopyImageByRectangle);
            // Releases only the Texture2D view of the resource; the resource itself stays with the
            // caller.
            resourceTexture.Dispose();
            return imageSource;
        }

        /// <summary>
        /// Copies the texture into a staging copy that the CPU can read and maps it. It then copies
        /// 4 bytes per pixel from rows spaced rowPitch apart into a tightly packed array and writes
        /// that into a 32 bpp Bitmap. rowPitch can be larger than width × 4 because of row
        /// alignment, so each row is addressed by the pitch. width and height must not exceed the
        /// texture's size.
        /// </summary>
        public static Bitmap GetBitmape(Device device, Texture2D screenResource, int width, int height)
        {
            Texture2D tex = null;
            DataStream ds = null;
            Bitmap bitmap = null;
            BitmapData mapDest = null;
            var srcSize = 0;
            var rowPitch = 0;
            if (!HandleSkylock.isRegisterRuning(408))
            {
                var texDes = screenResource.Description;
                var textDesc = screenResource.Description;
                // Staging textures cannot be bound to the pipeline, which is why the bind and
                // option flags are cleared.
                textDesc.BindFlags = BindFlags.None;
                textDesc.CpuAccessFlags = CpuAccessFlags.Write | CpuAccessFlags.Read;
                textDesc.Usage = ResourceUsage.Staging;
                textDesc.OptionFlags = ResourceOptionFlags.None;
                tex = new Texture2D(device, textDesc);

                device.ImmediateContext.CopyResource(screenResource, tex);

                // Mip 0, array slice 0, which gives index 0.
                var resource = Texture2D.CalculateSubResourceIndex(0, 0, 0);
                rowPitch = device.ImmediateContext.MapSubresource(tex, resource, MapMode.Read, SharpDX.Direct3D11.MapFlags.None,
                    out ds).RowPitch;

                bitmap = new Bitmap(width, height, PixelFormat.Format32bppRgb);
                Rectangle boundBox = new Rectangle(0, 0, width, height);
                mapDest = bitmap.LockBits(boundBox, ImageLockMode.WriteOnly, bitmap.PixelFormat);
                // For 32 bpp the stride is width × 4, so 1920×1080 gives 7680 × 1080 = 8,294,400
                // bytes.
                srcSize = mapDest.Stride * bitmap.Height;
            }
            byte[] ImageBytes = new byte[srcSize * 4];

            // With a B8G8R8A8 source, the byte order B, G, R, A already matches the bitmap's B, G,
            // R and unused byte, so the bytes are copied unchanged.
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    ds.Seek(y * rowPitch + x * 4, System.IO.SeekOrigin.Begin);
                    ds.Read(ImageBytes, y * (width * 4) + x * 4, 4);
                }
            }
            Marshal.Copy(ImageBytes, 0, mapDest.Scan0, srcSize);

            bitmap.UnlockBits(mapDest);

            // The stream is closed before the texture is unmapped, and the staging copy is
            // released last.
            ds.Close();
            ds.Dispose();
            device.ImmediateContext.UnmapSubresource(tex, 0);
            tex.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Full-target quad with corners at NDC ±1, so the whole texture stretches over the whole
        /// target, using the same triangle order as GetVertex.
        /// </summary>
        private void RenderTexture(RenderTargetView renderTargetView, Texture2D texture)
        {
            if (HandleSkylock.isRegisterRuning(412))
            {
                Vertex[] vertices =
                {
                    new Vertex {Pos = new Vector3(-1, -1, 0), TexCoord = new Vector2(0f, 1.0f)},
                    new Vertex {Pos = new Vector3(-1, 1, 0), TexCoord = new Vector2(0f, 0.0f)},
                    new Vertex {Pos = new Vector3(1, -1, 0), TexCoord = new Vector2(1.0f, 1.0f)},
                    new Vertex {Pos = new Vector3(1, -1, 0), TexCoord = new Vector2(1.0f, 1.0f)},
                    new Vertex {Pos = new Vector3(-1, 1, 0), TexCoord = new Vector2(0f, 0.0f)},
                    new Vertex {Pos = new Vector3(1, 1, 0), TexCoord = new Vector2(1.0f, 0.0f)}
                };
                Draw(renderTargetView, texture, vertices);
            }
        }

        /// <summary>
        /// Same vertex upload and shader view as Draw, but it sets no viewport or render target and
        /// does not flush, so it draws into whatever is currently bound.
        /// </summary>
        private void DrawFrame(Frame frame)
        {
            if (HandleSkylock.isRegisterRuning(416))
                return;
            Vertex[] vertices =
            {
                new Vertex {Pos = new Vector3(-1, -1, 0), TexCoord = new Vector2(0f, 1.0f)},
                new Vertex {Pos = new Vector3(-1, 1, 0), TexCoord = new Vector2(0f, 0.0f)},
                new Vertex {Pos = new Vector3(1, -1, 0), TexCoord = new Vector2(1.0f, 1.0f)},
                new Vertex {Pos = new Vector3(1, -1, 0), TexCoord = new Vector2(1.0f, 1.0f)},
                new Vertex {Pos = new Vector3(-1, 1, 0), TexCoord = new Vector2(0f, 0.0f)},
                new Vertex {Pos = new Vector3(1, 1, 0), TexCoord = new Vector2(1.0f, 0.0f)}
            };

            var vertexStride = Marshal.SizeOf(typeof(Vertex));

            var temp = Marshal.AllocHGlobal(vertexStride * vertices.Length);
            for (int i = 0; i < vertices.Length; i++)
            {
                var temp1 = new IntPtr(temp.ToInt64() + i * vertexStride);
                Marshal.StructureToPtr(vertices[i], temp1, false);
            }
            Debug.Assert(frame.Texture2d != null, "frame.Texture2d != null");
            var textDesc = frame.Texture2d.Description;

            ShaderResourceViewDescription srvdesc = new ShaderResourceViewDescription()
            {
                Format = textDesc.Format,
                Dimension = ShaderResourceViewDimension.Texture2D,
                Texture2D = new ShaderResourceViewDescription.Texture2DResource()
                {
                    MostDetailedMip = textDesc.MipLevels - 1,
                    MipLevels = textDesc.MipLevels
                }
            };

            ShaderResourceView srv = new ShaderResourceView(_device, frame.Texture2d, srvdesc);


            BufferDescription vertexBufferDesc = new BufferDescription()
            {
                Usage = ResourceUsage.Default,
                SizeInBytes = vertexStride * vertices.Length,
                BindFlags = BindFlags.VertexBuffer,
                CpuAccessFlags = CpuAccessFlags.None
            };

            Buffer buffer = new Buffer(_device, temp, vertexBufferDesc);

            var stdie = vertexStride;
            var offset = 0;
            var buffers = new[] { buffer };
            var stdies = new[] { stdie };
            var offsets = new[] { offset };


            _device.ImmediateContext.PixelShader.SetShaderResource(0, srv);
            _device.ImmediateContext.InputAssembler.SetVertexBuffers(0, buffers, stdies, offsets);
            _device.ImmediateContext.Draw(vertices.Length, 0);
            srv.Dispose();
            buffer.Dispose();
            Marshal.FreeHGlobal(temp);
        }

        /// <summary>
        /// Opens a new duplication on the output and polls AcquireNextFrame until a frame with
        /// metadata arrives. Frames without metadata are released and the call is tried again. The
        /// returned Frame owns both the texture and the duplication, and the caller must call
        /// ReleaseFrame before disposing it.
        /// </summary>
        private Frame GetDesctopFram(Output output)
        {
            Frame result = null;

            var output1 = output.QueryInterface<Output1>(); //IDXGIOutput1
            OutputDuplication outputDuplication = null;
            try
            {
                outputDuplication = output1.DuplicateOutput(_device); //Tạo outpDuplication



            }
            finally
            {
                output1.Dispose();
            }
            var readFrame = false;
            while (!readFrame)
            {
                Resource resource = null;
                try
                {
                    OutputDuplicateFrameInformation frameInformation = new OutputDuplicateFrameInformation();
                    // Waits up to 100 ms; when no new frame arrives in that time, this throws with
                    // the wait-timeout code.
                    outputDuplication.AcquireNextFrame(100, out frameInformation, out resource);
                    result = new Frame
                    {
                        OutputDuplication = outputDuplication
                    };
                    if (frameInformation.TotalMetadataBufferSize > 0)
                    {
                        //Nếu không có thông tin nào được update thì TotalMedataBufferSize =0 
                        result.Texture2d = resource.QueryInterface<Texture2D>();
                        readFrame = true;
                    }
                    else
                    {
                        outputDuplication.ReleaseFrame();
                    }
                }
                catch (SharpDXException e)
                {
                    // A wait timeout only starts the next attempt; any other error releases the
                    // duplication and rethrows.
                    var frame = e.ResultCode;

                    if (frame.Code == SharpDX.DXGI.ResultCode.WaitTimeout.Result.Code)
                        continue;
                    outputDuplication.Dispose();
                    throw e;
                }
                finally
                {
                    // The DXGI resource wrapper is released on every pass; the Texture2D taken
                    // from it holds its own reference, so the frame's texture stays valid.
                    if (resource != null && !resource.IsDisposed)
                        resource.Dispose();
                    if (resource != null && result.OutputDuplication == null &&
                        outputDuplication != null && !outputDuplication.IsDisposed)
                    {
                        try
                        {
                            outputDuplication.ReleaseFrame();
                        }
                        catch (Exception e)
                        {
                            RLogger.Error(e);
                        }
                        outputDuplication.Dispose();
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Holds the pipeline objects created in InitContext; Dispose checks each one for null and
        /// prior disposal, so a partly filled instance is released without error.
        /// </summary>
        [LicenseProvider(typeof(SkylockLicense))]
        private class DirectXData : IDisposable
        {
            static DirectXData()
            {                LicenseManager.Validate(typeof(DirectXData));
}
            public VertexShader VertexShader { get; set; }
            public PixelShader PixelShader { get; set; }
            public InputLayout InputLayout { get; set; }
            public SamplerState Sampler { get; set; }

            public void Dispose()
            {
                    
                if (VertexShader != null && !VertexShader.IsDisposed)
                {
                    VertexShader.Dispose();
                    VertexShader = null;
                }
                if (PixelShader != null && !PixelShader.IsDisposed)
                {
                    PixelShader.Dispose();
                    PixelShader = null;
                }
                if (InputLayout != null && !InputLayout.IsDisposed)
                    InputLayout.Dispose();
                Sampler?.Dispose();
            }

            ~DirectXData()
            {
                Dispose();
            }
        }

        /// <summary>
        /// Pairs an acquired desktop texture with the duplication it came from. Dispose releases
        /// both but does not call ReleaseFrame, which RenderDesktop does before disposing.
        /// </summary>
        [LicenseProvider(typeof(SkylockLicense))]
        private class Frame : IDisposable
        {
            static Frame()
            {                LicenseManager.Validate(typeof(Frame));
}
            public Texture2D Texture2d { get; set; }
            public OutputDuplication OutputDuplication { get; set; }

            public void Dispose()
            {
                if (Texture2d != null && !Texture2d.IsDisposed)
                    Texture2d.Dispose();
                if (OutputDuplication != null && !OutputDuplication.IsDisposed)
                    OutputDuplication.Dispose();
            }

            ~Frame()
            {
                Dispose();
            }
        }
    }
}
