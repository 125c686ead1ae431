using System;
using System.Reflection;
using System.Drawing;
using System.IO;
using System.Xml;

namespace Sizer
{
    /// <summary>
    /// Loads embedded resources from one assembly chosen at construction.
    /// </summary>
    public class Resourcer
    {
        private Assembly asm;

        //<Param name="containerFile">The file which contains the resources</Param>
        public Resourcer(string containerFile)
        {
            // Checking first gives a plain message instead of a load failure for a missing path.
            if (!File.Exists(containerFile))
            {
                throw new Exception("Specified file does not exist");
            }
            asm = Assembly.LoadFrom(containerFile);
        }


        //<Param name="loadMethod">Specify the assembly in which the resources are embded <see>LoadMethod</see></Param>
        public Resourcer(LoadMethod loadMethod)
        {
            if (loadMethod == LoadMethod.FromCurrentCode)
            {
                asm = Assembly.GetExecutingAssembly();
            }
            else
            {
                // GetCallingAssembly gives the assembly that called this constructor, so the
                // result depends on where it is called from.
                asm = Assembly.GetCallingAssembly();
            }

        }


        //<Param name="containedClass">Any class in the assembly containing the resources, usaually the class which uses these classes</Param>
        public Resourcer(Type containedClass)
        {
            asm = Assembly.GetAssembly(containedClass);
        }


        //<Param name="imageFileName">The image file which need to be loaded from the resource</Param>
        public Image LoadImage(string imageFileName)
        {
            // Manifest names carry a namespace prefix, so the short file name is resolved to the
            // full name first; null means no match.
            String strName = GetResourceFullName(imageFileName);
            if (strName == null)
            {
                throw new Exception("Can not find " + imageFileName + " resource in container file");

            }
            Stream strem = asm.GetManifestResourceStream(strName);
            // Image.FromStream needs the stream to stay open for the image's lifetime, so it is
            // not closed here.
            return Image.FromStream(strem);

        }


        //<Param name="iconFileName">The icon file which need to be loaded from the resource</Param>
        public Icon LoadIcon(string iconFileName)
        {
            String strName = GetResourceFullName(iconFileName);
            if (strName == null)
            {
                throw new Exception("Can not find " + iconFileName + " resource in container file");

            }
            // Icon copies the data, so the stream can be closed once it is made.
            using (Stream strem = asm.GetManifestResourceStream(strName))
            {
                return new Icon(strem);
            }

        }


        //<Param name="xmlFileName">The XML file which need to be loaded from the resource</Param>
        public XmlDocument LoadXML(string xmlFileName)
        {
            String strName = GetResourceFullName(xmlFileName);
            if (strName == null)
            {
                throw new Exception("Can not find " + xmlFileName + " resource in container file");

            }
            using (Stream strem = asm.GetManifestResourceStream(strName))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(strem);
                return doc;
            }
        }


        //<Param name="resourceFileName">The resource file which need to be loaded from the resource container</Param>
        public Stream GetResourceStream(string resourceFileName)
        {
            String strName = GetResourceFullName(resourceFileName);
            if (strName == null)
            {
                throw new Exception("Can not find " + resourceFileName + " resource in container file");

            }
            // The caller owns the returned stream and must dispose it.
            return asm.GetManifestResourceStream(strName);
        }

        //<Param name="resourceFileName">The resource file which need to be saved from resources to current directory</Param>
        public void ExtractAndSaveToFile(string resourceFileName)
        {
            String strName = GetResourceFullName(resourceFileName);
            if (strName == null)
            {
                throw new Exception("Can not find " + resourceFileName + " resource in container file");

            }
            // Relative names are resolved against the current directory, and FileMode.Create
            // overwrites an existing file.
            using (Stream strem = asm.GetManifestResourceStream(strName))
            using (FileStream fs = new FileStream(resourceFileName, FileMode.Create))
            {
                const int size = 1024;
                byte[] byts = new byte[size];
                int readSize;
                do
                {
                    // A read of zero marks the end; writing zero bytes on that last pass has no
                    // effect.
                    readSize = strem.Read(byts, 0, size);
                    fs.Write(byts, 0, readSize);
                } while (readSize != 0);
            }

        }


        //<Param name="resourceFileName">The resource file which need to be saved from resources</Param>
        //<Param name="destinationFileName">Directory and name where the file has to be saved.</Param>
        public void ExtractAndSaveToFile(string resourceFileName, string destinationFileName)
        {
            String strName = GetResourceFullName(resourceFileName);
            if (strName == null)
            {
                throw new Exception("Can not find " + resourceFileName + " resource in container file");

            }
            using (Stream strem = asm.GetManifestResourceStream(strName))
            using (FileStream fs = new FileStream(destinationFileName, FileMode.Create))
            {
                const int size = 1024;
                byte[] byts = new byte[size];
                int readSize;
                do
                {
                    readSize = strem.Read(byts, 0, size);
                    fs.Write(byts, 0, readSize);
                } while (readSize != 0);
            }

        }
        /// <summary>
        /// Returns the first manifest name ending with resName, so a short name that is a suffix of
        /// several resources matches whichever is listed first; null if none.
        /// </summary>
        private string GetResourceFullName(string resName)
        {
            String strLocalResName = null;
            foreach (String resource in asm.GetManifestResourceNames())
            {
                if (resource.EndsWith(resName))
                {
                    strLocalResName = resource;
                    break;
                }
            }
            return strLocalResName;
        }

    }
}
