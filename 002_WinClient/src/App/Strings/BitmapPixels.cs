/*
 * Gives fast per-pixel access to a non-indexed GDI+ bitmap by copying its locked bits into a
 * managed byte array, editing that array, and copying it back on unlock. Callers must call Lock
 * before Fill, SetPixel or GetPixel, and call Unlock afterwards. Only Unlock(true) pushes the
 * edits into the bitmap. Bitmaps whose format carries the alpha flag are addressed as packed
 * 4-byte B, G, R, A pixels. All others are addressed as 3-byte B, G, R pixels in rows of Stride
 * bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace App.Strings
{
	class BitmapPixels {
		/// <summary>
		/// Managed copy of the locked bits; Lock fills it and Unlock(true) writes it back.
		/// </summary>
		byte[] pixelData;

		BitmapData bitmapData;

		IntPtr scan0;

		/// <summary>
		/// Set by Lock and cleared by Unlock; every pixel method and a second Lock check it before
		/// touching pixelData.
		/// </summary>
		bool isLocked;

		bool isAlpha;

		System.Drawing.Bitmap bitmap;

		int width;

		int height;

		public int Width {
			get {
				return width;
			}
		}

		public int Height {
			get {
				return height;
			}
		}

		public bool IsAlphaBitmap {
			get {
				return isAlpha;
			}
		}

		public System.Drawing.Bitmap Bitmap {
			get {
				return bitmap;
			}
		}

		public BitmapPixels(System.Drawing.Bitmap bitmap) {
			// OR-ing in the Indexed flag leaves the format unchanged only when that flag is
			// already set, so palette-based formats are rejected here.
			if (bitmap.PixelFormat == (bitmap.PixelFormat | PixelFormat.Indexed)) {
				throw new Exception(StringCatalog.ReadText4744());
			}
			this.bitmap = bitmap;
			// Same flag test as above, for the Alpha bit; it decides between the 4-byte and 3-byte
			// addressing used everywhere below.
			this.isAlpha = Bitmap.PixelFormat == (Bitmap.PixelFormat | PixelFormat.Alpha);
			this.width = bitmap.Width;
			this.height = bitmap.Height;
		}

		public void Lock() {
			if (this.isLocked) {
				throw new Exception(StringCatalog.ReadText6284());
			}
			Rectangle rect = new Rectangle(0, 0, Width, Height);
			// Locks the whole image in its own pixel format, so the copied bytes keep the bitmap's
			// native layout.
			this.bitmapData = Bitmap.LockBits(rect, ImageLockMode.ReadWrite, Bitmap.PixelFormat);
			this.scan0 = this.bitmapData.Scan0;
			if (IsAlphaBitmap) {
				// Assumes rows of exactly Width * 4 bytes; for example, a 10 x 5 image copies 200
				// bytes.
				int size = Width * Height * 4;
				this.pixelData = new byte[size];
				System.Runtime.InteropServices.Marshal.Copy(this.scan0, this.pixelData, 0, this.pixelData.Length);
			}
			else {
				// Copies whole rows including padding; for example, a 10-pixel 24-bit row holds 30
				// bytes but its Stride is 32, so 5 rows copy 160 bytes.
				int size = this.bitmapData.Stride * Height;
				this.pixelData = new byte[size];
				System.Runtime.InteropServices.Marshal.Copy(this.scan0, this.pixelData, 0, this.pixelData.Length);
			}
			this.isLocked = true;
		}

		public void Unlock(bool writeBack) {
			if (!this.isLocked) {
				throw new Exception(StringCatalog.ReadText12052());
			}
			if (writeBack) {
				// Without writeBack, all edits made to pixelData since Lock are dropped when the
				// bits are released.
				System.Runtime.InteropServices.Marshal.Copy(this.pixelData, 0, this.scan0, this.pixelData.Length);
			}
			Bitmap.UnlockBits(this.bitmapData);
			this.isLocked = false;
		}

		public void Fill(Color color) {
			if (!this.isLocked) {
				throw new Exception(StringCatalog.ReadText12052());
			}
			if (IsAlphaBitmap) {
				for (int index = 0; index < this.pixelData.Length; index += 4) {
					this.pixelData[index] = color.B;
					this.pixelData[index + 1] = color.G;
					this.pixelData[index + 2] = color.R;
					this.pixelData[index + 3] = color.A;
				}
			}
			else {
				for (int row = 0; row < Height; row++) {
					int rowStart = row * this.bitmapData.Stride;
					// Stops after Width * 3 bytes, so the padding at the end of each row stays
					// untouched.
					for (int index = rowStart; index < rowStart + Width * 3; index += 3) {
						this.pixelData[index] = color.B;
						this.pixelData[index + 1] = color.G;
						this.pixelData[index + 2] = color.R;
					}
				}
			}
		}

		public void SetPixel(Point point, Color color) {
			SetPixel(point.X, point.Y, color);
		}

		public void SetPixel(int x, int y, Color color) {
			if (!this.isLocked) {
				throw new Exception(StringCatalog.ReadText12052());
			}
			int argbOffset;
			if (IsAlphaBitmap) {
				// Example: with Width 10, point (2, 1) gives (1 * 10 + 2) * 4 = 48.
				argbOffset = (y * Width + x) * 4;
				this.pixelData[argbOffset] = color.B;
				this.pixelData[argbOffset + 1] = color.G;
				this.pixelData[argbOffset + 2] = color.R;
				this.pixelData[argbOffset + 3] = color.A;
				return;
			}
			// Example: with Stride 32, point (2, 1) gives 1 * 32 + 2 * 3 = 38.
			int offset = y * this.bitmapData.Stride + x * 3;
			this.pixelData[offset] = color.B;
			this.pixelData[offset + 1] = color.G;
			this.pixelData[offset + 2] = color.R;
		}

		public Color GetPixel(Point point) {
			return GetPixel(point.X, point.Y);
		}

		public Color GetPixel(int x, int y) {
			if (!this.isLocked) {
				throw new Exception(StringCatalog.ReadText12052());
			}
			int argbOffset;
			int argbBlue;
			int argbGreen;
			int argbRed;
			int argbAlpha;
			if (IsAlphaBitmap) {
				argbOffset = (y * Width + x) * 4;
				argbBlue = this.pixelData[argbOffset];
				argbGreen = this.pixelData[argbOffset + 1];
				argbRed = this.pixelData[argbOffset + 2];
				argbAlpha = this.pixelData[argbOffset + 3];
				return Color.FromArgb(argbAlpha, argbRed, argbGreen, argbBlue);
			}
			int offset = y * this.bitmapData.Stride + x * 3;
			int blue = this.pixelData[offset];
			int green = this.pixelData[offset + 1];
			int red = this.pixelData[offset + 2];
			// The three-argument FromArgb yields a fully opaque color, because 24-bit pixels store
			// no alpha.
			return Color.FromArgb(red, green, blue);
		}
	}
}
