using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dune_Explorer.Tools;

namespace Dune_Explorer.Class
{
  #region DuneIcon
  public class DuneIcon
  {
    [XmlAttribute(AttributeName = "name")]
    public string Name;

    [XmlElement(ElementName = "ImageFilename")]
    public string ImageFilename;

    [XmlElement(ElementName = "PositionX")]
    public Int32 PositionX;

    [XmlElement(ElementName = "PositionY")]
    public Int32 PositionY;

    [XmlElement(ElementName = "PositionHeight")]
    public Int32 PositionHeight;

    [XmlElement(ElementName = "PositionWidth")]
    public Int32 PositionWidth;
  }
  #endregion

  #region Icon Template
  [XmlRootAttribute(ElementName = "IconTemplate")]
  public class IconTemplate
  {
    [XmlElementAttribute(ElementName = "Icon")]
    public List<DuneIcon> Icons;

    public DuneIcon GetIcon(string strName)
    {
      // The name match ignores case, the first match wins, and the result is null when no icon has
      // that name.
      return Icons.FirstOrDefault((dunIcon) => dunIcon.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
    }
    /// <summary>
    /// Apply the icon to the image.
    /// When there is no icon with the name in the template then the an empty image will be created.
    /// </summary>
    /// <param name="imgSource">The image to be processed.</param>
    /// <param name="strTemplate">The name of the icon.</param>
    /// <param name="syno">Pointer to the synopsis.</param>
    public Image ApplyTemplate(Image imgSource, string strTemplate,Synopsis syno)
    {
      // The template name is recorded on the synopsis even when no icon matches.
      if (syno!=null)
      {
        syno.IconTemplate = strTemplate;
      }

      foreach (DuneIcon icon in Icons)
      {
        // An entry without an image file never matches, so a name that only has such entries falls
        // through to the blank canvas.
        if (!String.IsNullOrEmpty(icon.ImageFilename) && (icon.Name.Equals(strTemplate,StringComparison.OrdinalIgnoreCase)))
        {
          // Icon files are resolved against the configured template folder under the application
          // startup folder.
          Bitmap bmpIcon = new Bitmap(Path.Combine(Path.Combine(Application.StartupPath, Properties.Settings.Default.IconsTemplateFolder),
                                                   icon.ImageFilename));
          return ImageTools.OverlayImage(imgSource, bmpIcon, icon.PositionX, icon.PositionY, icon.PositionWidth, icon.PositionHeight);
        }
      }

      // When there is no imgSource a null value is returned to prevent
      // a cover being set.
      if (imgSource == null)
        return null;

      // Now there are two options:
      // 1) The portrait mode (more height then width = posters)
      // 2) The landscape mode (more width then height = photos)

      // Getting here means there is no image with the name or no imagesource.
      // An empty new image will be created.

      int iWidth = imgSource.Width;
      // Example: a 400x600 source with a default size of 300 gives a factor of 600/300 = 2. The
      // art is drawn at 200x300 with offsets (300-200)/2 = 50 and 0, centred with margins on the
      // left and right.
      int iHeight = imgSource.Height;
      // The default size is the edge length in pixels that the longer side of the art is scaled
      // to. It is the 300 frame that OverlayImage places the art on, as the template icons' own
      // positions are; OverlayImage scales it down itself for a 200 icon.
      int iDefaultSize = 300;

      // Determine what is bigger: the width or the height.
      // When the width is bigger then the height will be the size of the defaultsize.
      // This will ensure that there is whitespace to the left or right.
      // This is used for artwork that is 'wide'.
      Double dDefaultFactor = (iWidth >= iHeight) ? (Double)iWidth / iDefaultSize : (Double)iHeight / iDefaultSize;

      Bitmap bmpTemplate = new Bitmap(iDefaultSize,iDefaultSize);
      return ImageTools.OverlayImage(imgSource, bmpTemplate, (iDefaultSize - (Int32)(iWidth / dDefaultFactor)) / 2, (iDefaultSize - (Int32)(iHeight / dDefaultFactor)) / 2, (Int32)(iWidth / dDefaultFactor), (Int32)(iHeight / dDefaultFactor));
    }
  }
  #endregion
}
