/*
 * Serves one image resource, logo, through a ResourceManager bound to this assembly and created
 * lazily. An optional culture override is shared by every read.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using App.Strings;

namespace ImageResources
{
	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[DebuggerNonUserCode]
	class LogoResources
	{
		static ResourceManager resourceMan;

		static System.Globalization.CultureInfo resourceCulture;

		internal LogoResources() {
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					// Created on the first read and reused afterwards; its base name comes from
					// StringCatalog.
					ResourceManager manager = new ResourceManager(StringCatalog.ReadText2734(), typeof(LogoResources).Assembly);
					resourceMan = manager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static Bitmap logo {
			get {
				// If the entry is not a Bitmap, the cast throws InvalidCastException; if no entry
				// is found, the cast yields null.
				object image = ResourceManager.GetObject(StringCatalog.ReadText4586(), resourceCulture);
				return (Bitmap)image;
			}
		}
	}
}
