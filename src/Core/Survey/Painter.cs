/*
 * Draws the survey's raster layers with System.Drawing: legend strips, heatmaps and overlays of
 * scan-point and access-point markers. RenderHeatmapImage builds the surveyed region from
 * GetSurveyedRegion. It then picks a renderer by the class of the parameters, and each renderer
 * fills the measured region and the isoline regions that GetIsolineRegion builds from
 * Engine.GetIsolineCollection, with weights supplied by GetWeightFor. Afterwards the area outside
 * the surveyed region is repainted. The color helpers are shared by the legend and the map
 * renderers, so the legend matches the map. Progress goes out through RenderProgressChanged, and a
 * handler that sets IsCancelled on the args stops a render, which then yields null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Survey.II;

// ReSharper disable LoopCanBeConvertedToQuery

namespace NetSpot.Core.Survey
{
  /// <summary>
  /// Keeps no state besides the event handlers. Every public call builds and returns its own new
  /// bitmap, so calls do not depend on one another.
  /// </summary>
  internal sealed class Painter
  {
    #region Events

    /// <summary>
    /// Raised with a fraction between 0 and 1. The args object is handed back to the caller after
    /// the raise, so a handler cancels by setting IsCancelled on the very instance it receives.
    /// </summary>
    public event ProgressChangedCancelEventHandler RenderProgressChanged;

    #endregion

    #region Public methods

    /// <summary>
    /// For categorical types, splits the strip into equal sectors, each tinted with its map color
    /// and labelled in outlined white text. For range types, draws a blue-to-red spectrum with the
    /// minimum and maximum from Settings at the two ends. Sectors are highlighted by matching their
    /// text against highlights, so an empty string in highlights lights up all four unlabelled
    /// access-point sectors together.
    /// </summary>
    public Image GetLegendImage(Size size, VisualizationType type, params string[] highlights)
    {
      LegendSectorParameters[] parameters;
      // The em size is about 45% of the strip height, rounded. For example, a height of 22 gives
      // 22/2.2 = 10.
      var font = new Font("Segoe UI", (float) Math.Round(size.Height/2.2), FontStyle.Bold);
      var format = new StringFormat
                   {
                     Alignment     = StringAlignment.Center,
                     LineAlignment = StringAlignment.Center
                   };
      // Each categorical type gets a fixed sector array, whose colors come from the same helpers
      // the map renderers use. The access-point strip labels only 0 and 5, and count 5 falls into
      // the helper's catch-all red, like any count above 4. The middle band sector passes 0, which
      // reaches the band helper's fallback color.
      if (type.IsTroubleshootingVisualization())
        parameters = new[]
                     {
                       new LegendSectorParameters(GetColorForTroubleshootingColorType(TroubleshootingColorType.Critical),
                         Lang.SRV_LEGEND_CRITICAL),
                       new LegendSectorParameters(GetColorForTroubleshootingColorType(TroubleshootingColorType.Acceptable),
                         Lang.SRV_LEGEND_ACCEPTABLE),
                       new LegendSectorParameters(GetColorForTroubleshootingColorType(TroubleshootingColorType.Good),
                         Lang.SRV_LEGEND_OK)
                     };
      else if (type == VisualizationType.AccessPointCoverage)
        parameters = new[]
                     {
                       new LegendSectorParameters(GetColorForAccessPointCount(0), "0"),
                       new LegendSectorParameters(GetColorForAccessPointCount(1), string.Empty),
                       new LegendSectorParameters(GetColorForAccessPointCount(2), string.Empty),
                       new LegendSectorParameters(GetColorForAccessPointCount(3), string.Empty),
                       new LegendSectorParameters(GetColorForAccessPointCount(4), string.Empty),
                       new LegendSectorParameters(GetColorForAccessPointCount(5), "5")
                     };
      else if (type == VisualizationType.BandCoverage)
        parameters = new[]
                     {
                       new LegendSectorParameters(GetColorForFrequencyBand(2.4),
                         string.Format(Lang.SRV_LEGEND_BAND_FORMAT, 2.4, Lang.GLOB_GHZ)),
                       new LegendSectorParameters(GetColorForFrequencyBand(0), Lang.SRV_LEGEND_MIXED_BAND),
                       new LegendSectorParameters(GetColorForFrequencyBand(5),
                         string.Format(Lang.SRV_LEGEND_BAND_FORMAT, 5, Lang.GLOB_GHZ))
                     };
      else if (type == VisualizationType.PhyModeCoverage)
        parameters = new[]
                     {
                       new LegendSectorParameters(GetColorForPhyMode("a"), "a"),
                       new LegendSectorParameters(GetColorForPhyMode("b"), "b"),
                       new LegendSectorParameters(GetColorForPhyMode("g"), "g"),
                       new LegendSectorParameters(GetColorForPhyMode("n"), "n"),
                       new LegendSectorParameters(GetColorForPhyMode("ac"), "ac")
                     };
      else
        parameters = null;
      // parameters stays null for the range types and for any type not listed above; those types
      // take the gradient branch below.
      Bitmap image;
      if (parameters != null)
      {
        // The sector width is a float, so the sectors tile the full width without rounding gaps.
        // For example, a width of 300 with 6 sectors gives 50 each.
        var       sectorWidth = (float) size.Width/parameters.Length;
        LegendSectorParameters sector;
        image = new Bitmap(size.Width, size.Height);
        image.SetResolution(96, 96);
        using (var graphics = Graphics.FromImage(image))
        {
          for (var i = 0; i < parameters.Length; i++)
          {
            sector = parameters[i];
            var bounds = new RectangleF(i*sectorWidth, 0, sectorWidth, size.Height);
            var path   = new GraphicsPath();
            // The label is added as a path rather than drawn as text, so it can first be stroked
            // dark and then filled white on top.
            path.AddString(sector.Text, font.FontFamily, (int) font.Style, font.Size, bounds, format);
            int    sectorAlpha;
            double strokeAlpha;
            // A highlighted sector gets alpha 210 with a stroke of 150, against 140 and 60 for the
            // others, so it reads as more solid.
            if ((highlights != null) && highlights.Contains(sector.Text))
            {
              sectorAlpha = 210;
              strokeAlpha = 150;
            }
            else
            {
              sectorAlpha = 140;
              strokeAlpha = 60;
            }
            var color = Color.FromArgb(sectorAlpha, sector.Color);
            // The rectangle is filled without antialiasing so sector edges stay crisp; only the
            // text outline below uses HighQuality.
            graphics.SmoothingMode = SmoothingMode.Default;
            using (Brush brush = new SolidBrush(color))
              graphics.FillRectangle(brush, bounds);
            // The 3-pixel stroke is drawn before the white fill, so the fill covers its inner half
            // and leaves a thin dark rim outside the letters.
            color = Color.FromArgb((int) strokeAlpha, Color.Black);
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            using (var pen = new Pen(color, 3))
            {
              pen.LineJoin = LineJoin.Round;
              graphics.DrawPath(pen, path);
            }
            using (Brush brush = new SolidBrush(Color.White))
              graphics.FillPath(brush, path);
          }
        }
      }
      else
      {
        // The range labels come from Settings. Download, upload and transmit-rate limits are
        // divided by 1,000,000 for the Mbps label, so 50,000,000 shows as 50. Any other type gets
        // empty labels and only the gradient.
        string text1, text2;
        switch (type)
        {
          case VisualizationType.Signal:
            text1 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualRssiMin, Lang.GLOB_DBM);
            text2 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualRssiMax, Lang.GLOB_DBM);
            break;
          case VisualizationType.SignalToInterferenceRatio:
            text1 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualSirMin, Lang.GLOB_DB);
            text2 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualSirMax, Lang.GLOB_DB);
            break;
          case VisualizationType.HttpsDownload:
            text1 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualDownloadMin/1000000, Lang.GLOB_MBPS);
            text2 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualDownloadMax/1000000, Lang.GLOB_MBPS);
            break;
          case VisualizationType.HttpsUpload:
            text1 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualUploadMin/1000000, Lang.GLOB_MBPS);
            text2 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualUploadMax/1000000, Lang.GLOB_MBPS);
            break;
          case VisualizationType.WirelessTransmitRate:
            text1 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualTransmitRateMin/1000000,
              Lang.GLOB_MBPS);
            text2 = string.Format(Lang.SRV_LEGEND_FORMAT, Settings.Default.VisualTransmitRateMax/1000000,
              Lang.GLOB_MBPS);
            break;
          default:
            text1 = string.Empty;
            text2 = string.Empty;
            break;
        }
        image = new Bitmap(size.Width, size.Height);
        image.SetResolution(96, 96);
        using (var graphics = Graphics.FromImage(image))
        {
          graphics.SmoothingMode = SmoothingMode.Default;
          // The 50 stops run at i/49 from 0 to 1, and hue 240*(1-fraction) makes them run from
          // blue on the left to red on the right. The blend's first position must be 0 and its
          // last 1 for InterpolationColors to accept it, which this loop guarantees.
          var      gradients = 50;
          var      blend     = new ColorBlend(gradients);
          var      rectangle = new RectangleF(Point.Empty, size);
          float    fraction;
          Color    color;
          for (var i = 0; i < gradients; i++)
          {
            fraction       = (float) i/(gradients - 1);
            color          = InterpolatedColorForLocation(fraction, LegendGradientType.Spectrum, 255);
            blend.Positions[i] = fraction;
            blend.Colors[i]    = color;
          }
          // The two end colors passed here do not show, because InterpolationColors replaces them.
          using (LinearGradientBrush brush = new LinearGradientBrush(rectangle, Color.Empty, Color.Empty,
            LinearGradientMode.Horizontal))
          {
            brush.InterpolationColors = blend;
            graphics.FillRectangle(brush, rectangle);
          }
          graphics.SmoothingMode = SmoothingMode.HighQuality;
          var path = new GraphicsPath();
          // Each label sits in a box as wide as its measured text, one at the left edge and one
          // flush with the right edge. The centered format then centers the text inside that box
          // vertically.
          var size1 = graphics.MeasureString(text1, font);
          rectangle = new RectangleF(0, 0, (int) Math.Ceiling(size1.Width), size.Height);
          path.AddString(text1, font.FontFamily, (int) font.Style, font.Size, rectangle, format);
          var size2 = graphics.MeasureString(text2, font);
          rectangle = new RectangleF(size.Width - (int) Math.Ceiling(size2.Width), 0,
                                     (int) Math.Ceiling(size2.Width), size.Height);
          path.AddString(text2, font.FontFamily, (int) font.Style, font.Size, rectangle, format);
          color = Color.FromArgb(60, Color.Black);
          using (var pen = new Pen(color, 3))
          {
            pen.LineJoin = LineJoin.Round;
            graphics.DrawPath(pen, path);
          }
          using (Brush brush = new SolidBrush(Color.White))
            graphics.FillPath(brush, path);
        }
      }
      return image;
    }

    /// <summary>
    /// Counts 0 to 4 each have their own color. Any other value, whether 5 and above or negative,
    /// falls to red.
    /// </summary>
    private Color GetColorForAccessPointCount(int count)
    {
      Color color;
      switch (count)
      {
        case 0:
          color = Color.Blue;
          break;
        case 1:
          color = Color.Cyan;
          break;
        case 2:
          color = Color.LimeGreen;
          break;
        case 3:
          color = Color.Yellow;
          break;
        case 4:
          color = Color.Orange;
          break;
        default:
          color = Color.Red;
          break;
      }
      return color;
    }

    /// <summary>
    /// Exact double comparison works here because callers pass the literals 2.4 and 5. Any other
    /// value, such as the 0 used for the mixed legend sector, gets orange.
    /// </summary>
    private Color GetColorForFrequencyBand(double ghz)
    {
      Color color;
      if (ghz == 2.4)
        color = Color.Red;
      else if (ghz == 5)
        color = Color.Yellow;
      else
        color = Color.Orange;
      return color;
    }

    /// <summary>
    /// The strings match the labels used in the legend and in the PHY-mode renderer's dictionary.
    /// An unknown mode yields Color.Empty.
    /// </summary>
    private Color GetColorForPhyMode(string mode)
    {
      Color color;
      switch (mode)
      {
        case "a":
          color = Color.Purple;
          break;
        case "b":
          color = Color.LimeGreen;
          break;
        case "g":
          color = Color.Yellow;
          break;
        case "n":
          color = Color.Red;
          break;
        case "ac":
          color = Color.Cyan;
          break;
        default:
          color = Color.Empty;
          break;
      }
      return color;
    }

    /// <summary>
    /// The default case returns the same lime as Good.
    /// </summary>
    private Color GetColorForTroubleshootingColorType(TroubleshootingColorType type)
    {
      Color color;
      switch (type)
      {
        case TroubleshootingColorType.Good:
          color = Color.Lime;
          break;
        case TroubleshootingColorType.Acceptable:
          color = Color.Yellow;
          break;
        case TroubleshootingColorType.Critical:
          color = Color.Red;
          break;
        default:
          color = Color.Lime;
          break;
      }
      return color;
    }

    private Color GetColorForMeasuredRegion()
    {
      return Color.FromArgb(128, Color.Lime);
    }

    /// <summary>
    /// Color.Empty has zero alpha. Painted with SourceCopy in RenderHeatmapImage, it makes
    /// everything outside the surveyed area fully transparent, while the grayed-out choice makes it
    /// half-transparent gray.
    /// </summary>
    private Color GetColorForUnmeasuredRegion(bool isGrayedOut)
    {
      Color color;
      if (isGrayedOut)
        color = Color.FromArgb(128, Color.Gray);
      else
        color = Color.Empty;
      return color;
    }

    /// <summary>
    /// The bitmap is scale times the map size. The same scale goes to the region and isoline
    /// builders, so their coordinates line up with the pixels. Progress is raised at 0 first and at
    /// 1 last, even after a cancel. A cancel anywhere returns null, empty Keys return a fully
    /// transparent bitmap, and an unknown parameter class or coverage type throws
    /// NotSupportedException.
    /// </summary>
    public Image RenderHeatmapImage(Size size, SurveyData snapshot, VisualizationParameters parameters,
      double scale = 1)
    {
      var image = new Bitmap((int)(scale * size.Width), (int)(scale * size.Height));
      var isFinished = true;
      var args = new ProgressChangedCancelEventArgs(0);
      OnRenderProgressChanged(args);
      if (args.IsCancelled)
      {
        isFinished = false;
      }
      else
      {
        if (parameters.Keys.Count != 0)
        {
          // The surveyed region is built once and shared. The renderer clips and fills with it,
          // and the pass below paints its complement.
          var measurements = GetSurveyedRegion(snapshot, scale);
          var rangeParameters = parameters as RangeVisualizationParameters;
          if (rangeParameters != null)
          {
            isFinished = RenderRangeVisualizationImage(image, measurements, snapshot, rangeParameters, scale);
          }
          else
          {
            var coverageParameters = parameters as CoverageVisualizationParameters;
            if (coverageParameters != null)
            {
              if (coverageParameters.Type == VisualizationType.AccessPointCoverage)
                isFinished = RenderAccessPointCoverageVisualizationImage(image, measurements, snapshot, 
                  coverageParameters, scale);
              else if (coverageParameters.Type == VisualizationType.BandCoverage)
                isFinished = RenderBandCoverageVisualizationImage(image, measurements, snapshot, coverageParameters, scale);
              else if (coverageParameters.Type == VisualizationType.PhyModeCoverage)
                isFinished = RenderPhyModeCoverageVisualizationImage(image, measurements, snapshot, coverageParameters,
                  scale);
              else
                throw new NotSupportedException("Specified visualization is not supported.");
            }
            else
            {
              var troubleshootingParameters = parameters as TroubleshootingVisualizationParameters;
              if (troubleshootingParameters != null)
              {
                isFinished = RenderTroubleshootingVisualizationImage(image, measurements, snapshot,
                  troubleshootingParameters, scale);
              }
              else
              {
                throw new NotSupportedException("Specified visualization is not supported.");
              }
            }
          }
          // This pass runs after the renderer because, with SourceCopy, it overwrites whatever the
          // renderer left outside the surveyed region. That matters in particular for the
          // access-point pass, which recolors every pixel of the bitmap.
          var color = GetColorForUnmeasuredRegion(parameters.IsBackgroundGrayedOut);
          RenderUnmeasuredRegionBackground(image, measurements, color, CompositingMode.SourceCopy);
        }
      }
      args = new ProgressChangedCancelEventArgs(1);
      OnRenderProgressChanged(args);
      if (!isFinished)
        image = null;
      return image;
    }

    /// <summary>
    /// Paints stacked color bands from the lowest useful level up to Max in steps of Step, and Step
    /// must be positive for the loop to end. The start level is the highest per-network minimum: at
    /// that level at least one network reaches the value at every scan point, so the first band
    /// fills the whole measured region. Each later band is an isoline region copied over the
    /// previous bands.
    /// </summary>
    private bool RenderRangeVisualizationImage(Image image, Region measurements, SurveyData snapshot,
      RangeVisualizationParameters parameters, double scale)
    {
      var isFinished = true;
      var min        = GetMaxOfMinValuesFor(snapshot.AllScanPoints, parameters.Keys, GetFieldType(parameters.Type));
      // The start level is clamped into [Min, Max]. For example, with Min -90, Max -30 and Step
      // 10, a computed -75 stays -75, and the levels are -75, -65, ..., -35; the next, -25,
      // exceeds Max and ends the loop.
      min = Math.Max(parameters.Min, Math.Min(min, parameters.Max));
      for (var value = min; value <= parameters.Max; value += parameters.Step)
      {
        // The percent locates the level within [Min, Max] and fixes its hue. For example, -75 in
        // [-90, -30] gives 15/60 = 0.25 and hue 180, which is cyan. Because the level never leaves
        // that range, the hue stays within 0 to 240.
        var percent = (value - parameters.Min)/(parameters.Max - parameters.Min);
        var color   = InterpolatedColorForLocation(percent, LegendGradientType.Spectrum, 128);
        if (value == min)
        {
          RenderMeasuredRegionBackground(image, measurements, color, CompositingMode.SourceCopy);
        }
        else
        {
          var isoline = GetIsolineRegion(parameters.Keys, snapshot, value, parameters.Type, scale);
          RenderIsolineRegion(image, measurements, isoline, color, CompositingMode.SourceCopy);
        }
        // The fraction stays below 1 so the caller's final 1 comes last. With the example above,
        // the first level reports 1/6.5 ≈ 0.15 and the last (1+4)/6.5 ≈ 0.77.
        var args = new ProgressChangedCancelEventArgs((1 + (value - min)/parameters.Step)/
                                                      (2 + (parameters.Max - min)/parameters.Step));
        OnRenderProgressChanged(args);
        if (args.IsCancelled)
        {
          isFinished = false;
          break;
        }
      }
      return isFinished;
    }

    /// <summary>
    /// Counts how many selected networks reach Min at each pixel. Each network's area is drawn in
    /// black at alpha 72 with SourceOver, so overlaps build up alpha. The second pass then maps
    /// that alpha to a count color. Progress covers 0 to 0.1 for the layers and 0.1 to just under 1
    /// for the recoloring.
    /// </summary>
    private bool RenderAccessPointCoverageVisualizationImage(Image image, Region measurements, SurveyData snapshot,
      CoverageVisualizationParameters parameters, double scale)
    {
      var isFinished = true;
      int i          = 0;
      var sambStroke = Color.FromArgb(72, Color.Black);
      foreach (var key in parameters.Keys)
      {
        var refLevelList   = new List<string>{key};
        var sambMinWeight = GetMaxOfMinValuesFor(snapshot.AllScanPoints, refLevelList, GetFieldType(parameters.Type));
        // If the network's lowest value over all scan points already exceeds Min, it covers the
        // whole measured region. Otherwise only its isoline region is drawn.
        if (parameters.Min < sambMinWeight)
        {
          RenderMeasuredRegionBackground(image, measurements, sambStroke, CompositingMode.SourceOver);
        }
        else
        {
          var isoline = GetIsolineRegion(refLevelList, snapshot, parameters.Min, parameters.Type, scale);
          RenderIsolineRegion(image, measurements, isoline, sambStroke, CompositingMode.SourceOver);
        }
        var args = new ProgressChangedCancelEventArgs(0.1*(i++ + 1)/parameters.Keys.Count);
        OnRenderProgressChanged(args);
        if (args.IsCancelled)
        {
          isFinished = false;
          break;
        }
      }
      if (isFinished)
      {
        var mapImage = (Bitmap)image;
        var alpha0   = Color.FromArgb(128, GetColorForAccessPointCount(0));
        var alpha1   = Color.FromArgb(128, GetColorForAccessPointCount(1));
        var alpha2   = Color.FromArgb(128, GetColorForAccessPointCount(2));
        var alpha3   = Color.FromArgb(128, GetColorForAccessPointCount(3));
        var alpha4   = Color.FromArgb(128, GetColorForAccessPointCount(4));
        var alpha5   = Color.FromArgb(128, GetColorForAccessPointCount(5));
        // With 72/255 per layer, stacked alpha is about 72, 124, 161, 187 and 207 for 1 to 5
        // layers, which the thresholds 75, 130, 165 and 190 separate. Pixels with alpha 0,
        // including those outside the region, become the zero-count color until the caller
        // repaints the outside. The cast holds because RenderHeatmapImage creates a Bitmap.
        for (var x = 0; x < mapImage.Width; x++)
        {
          for (var y = 0; y < mapImage.Height; y++)
          {
            var color = mapImage.GetPixel(x, y);
            if (color.A == 0)
              mapImage.SetPixel(x, y, alpha0);
            else if (color.A < 75)
              mapImage.SetPixel(x, y, alpha1);
            else if (color.A < 130)
              mapImage.SetPixel(x, y, alpha2);
            else if (color.A < 165)
              mapImage.SetPixel(x, y, alpha3);
            else if (color.A < 190)
              mapImage.SetPixel(x, y, alpha4);
            else
              mapImage.SetPixel(x, y, alpha5);
          }
          var args = new ProgressChangedCancelEventArgs(0.1 + 0.9*(x + 1)/(mapImage.Width + 1));
          OnRenderProgressChanged(args);
          if (args.IsCancelled)
          {
            isFinished = false;
            break;
          }
        }
      }
      return isFinished;
    }

    /// <summary>
    /// Gives each frequency band its own layer holding the selected networks on that band. Each
    /// layer is copied with SourceCopy into a separate bitmap and then drawn over the map with
    /// ordinary blending. That way the 5 GHz layer does not erase the 2.4 GHz one, and the two
    /// colors mix where both bands reach Min. Progress reports 1/3 and 2/3.
    /// </summary>
    private bool RenderBandCoverageVisualizationImage(Image image, Region measurements, SurveyData snapshot,
      CoverageVisualizationParameters parameters, double scale)
    {
      var isFinished = true;
      var i          = 0;
      using (var graphics = Graphics.FromImage(image))
      {
        var networks = snapshot.GetFullNetworkList();
        var bands = new Dictionary<WlanNetwork.FrequencyBand, double>
                    {
                      {WlanNetwork.FrequencyBand.Band24GHz, 2.4},
                      {WlanNetwork.FrequencyBand.Band5Ghz, 5}
                    };
        foreach (var band in bands)
        {
          var keys = new List<string>();
          foreach (var network in networks)
          {
            if ((parameters.Keys.Contains(network.BSSID)) && (network.Band == band.Key))
              keys.Add(network.BSSID);
          }
          // With no selected network on a band, this yields the field's minimum. The isoline for
          // an empty key list is an empty region, so nothing is drawn unless Min lies below that
          // minimum.
          var minWeight = GetMaxOfMinValuesFor(snapshot.AllScanPoints, keys, GetFieldType(parameters.Type));
          var subImage  = new Bitmap(image.Width, image.Height);
          var color     = Color.FromArgb(128, GetColorForFrequencyBand(band.Value));
          if (parameters.Min < minWeight)
          {
            RenderMeasuredRegionBackground(subImage, measurements, color, CompositingMode.SourceCopy);
          }
          else
          {
            var isoline = GetIsolineRegion(keys, snapshot, parameters.Min, parameters.Type, scale);
            RenderIsolineRegion(subImage, measurements, isoline, color, CompositingMode.SourceCopy);
          }
          graphics.DrawImage(subImage, Point.Empty);
          var args = new ProgressChangedCancelEventArgs((double)(i++ + 1) / (bands.Count + 1));
          OnRenderProgressChanged(args);
          if (args.IsCancelled)
          {
            isFinished = false;
            break;
          }
        }
      }
      return isFinished;
    }

    /// <summary>
    /// Works like the band renderer, with one layer per PHY mode in the order a, b, g, n, ac, each
    /// drawn over the earlier ones. A network that lists several modes contributes to several
    /// layers. Progress runs over 1/6 to 5/6.
    /// </summary>
    private bool RenderPhyModeCoverageVisualizationImage(Image image, Region measurements, SurveyData snapshot,
      CoverageVisualizationParameters parameters, double scale)
    {
      var isFinished = true;
      var i          = 0;
      using (var graphics = Graphics.FromImage(image))
      {
        var networks = snapshot.GetFullNetworkList();
        var phyModes = new Dictionary<WlanNetwork.PHYMode, string>
                       {
                         {WlanNetwork.PHYMode.ie80211a, "a"},
                         {WlanNetwork.PHYMode.ie80211b, "b"},
                         {WlanNetwork.PHYMode.ie80211g, "g"},
                         {WlanNetwork.PHYMode.ie80211n, "n"},
                         {WlanNetwork.PHYMode.ie80211ac, "ac"}
                       };
        foreach (var phyMode in phyModes)
        {
          var keys = new List<string>();
          foreach (var network in networks)
          {
            if ((parameters.Keys.Contains(network.BSSID)) && (network.PHYModes.Contains(phyMode.Key)))
              keys.Add(network.BSSID);
          }
          var minWeight = GetMaxOfMinValuesFor(snapshot.AllScanPoints, keys, GetFieldType(parameters.Type));
          var subImage  = new Bitmap(image.Width, image.Height);
          var color     = Color.FromArgb(128, GetColorForPhyMode(phyMode.Value));
          if (parameters.Min < minWeight)
          {
            RenderMeasuredRegionBackground(subImage, measurements, color, CompositingMode.SourceCopy);
          }
          else
          {
            var isoline = GetIsolineRegion(keys, snapshot, parameters.Min, parameters.Type, scale);
            RenderIsolineRegion(subImage, measurements, isoline, color, CompositingMode.SourceCopy);
          }
          graphics.DrawImage(subImage, Point.Empty);
          var args = new ProgressChangedCancelEventArgs((double)(i++ + 1) / (phyModes.Count + 1));
          OnRenderProgressChanged(args);
          if (args.IsCancelled)
          {
            isFinished = false;
            break;
          }
        }
      }
      return isFinished;
    }

    /// <summary>
    /// Sorts the measured region into critical, acceptable and good by the thresholds Critical and
    /// Acceptable. The isoline region for a level is treated as the area at or above it, since the
    /// whole region is filled instead when every scan point exceeds that level. For example, with
    /// Critical -80, Acceptable -67 and a highest per-network minimum of -72, the region is filled
    /// acceptable and the isoline at -67 is painted good over it.
    /// </summary>
    private bool RenderTroubleshootingVisualizationImage(Image image, Region measurements, SurveyData snapshot,
      TroubleshootingVisualizationParameters parameters, double scale)
    {
      var isFinished = true;
      var minWeight  = GetMaxOfMinValuesFor(snapshot.AllScanPoints, parameters.Keys, GetFieldType(parameters.Type));
      var goodColor  = Color.FromArgb(128, GetColorForTroubleshootingColorType(TroubleshootingColorType.Good));
      var acceptableColor = Color.FromArgb(128, GetColorForTroubleshootingColorType(
                                                  TroubleshootingColorType.Acceptable));
      var criticalColor = Color.FromArgb(128, GetColorForTroubleshootingColorType(
                                                  TroubleshootingColorType.Critical));
      // Checked from the best class down. The good isoline is painted last, so it overrides the
      // acceptable band wherever the two overlap.
      if (parameters.Acceptable < minWeight)
      {
        RenderMeasuredRegionBackground(image, measurements, goodColor, CompositingMode.SourceCopy);
      }
      else
      {
        if (parameters.Critical < minWeight)
        {
          RenderMeasuredRegionBackground(image, measurements, acceptableColor, CompositingMode.SourceCopy);
        }
        else
        {
          RenderMeasuredRegionBackground(image, measurements, criticalColor, CompositingMode.SourceCopy);
          var isoline = GetIsolineRegion(parameters.Keys, snapshot, parameters.Critical, parameters.Type, scale);
          RenderIsolineRegion(image, measurements, isoline, acceptableColor, CompositingMode.SourceCopy);
        }
        var isoline2 = GetIsolineRegion(parameters.Keys, snapshot, parameters.Acceptable, parameters.Type, scale);
        RenderIsolineRegion(image, measurements, isoline2, goodColor, CompositingMode.SourceCopy);
      }
      // A single step is reported at 0.8, and cancelling here only discards the finished drawing.
      var args = new ProgressChangedCancelEventArgs(0.8);
      OnRenderProgressChanged(args);
      if (args.IsCancelled)
        isFinished = false;
      return isFinished;
    }

    /// <summary>
    /// Clipping to the measured region keeps isoline areas from spilling outside where scan points
    /// were taken. An empty isoline region draws nothing.
    /// </summary>
    private void RenderIsolineRegion(Image image, Region measurements, Region region, Color color, CompositingMode mode)
    {
      using (var graphics = Graphics.FromImage(image))
      {
        using (Brush brush = new SolidBrush(color))
        {
          if (!region.IsEmpty(graphics))
          {
            graphics.SetClip(measurements, CombineMode.Replace);
            graphics.CompositingMode = mode;
            graphics.FillRegion(brush, region);
          }
        }
      }
    }

    private void RenderMeasuredRegionBackground(Image image, Region measurements, Color color, CompositingMode mode)
    {
      using (var graphics = Graphics.FromImage(image))
      {
        using (Brush brush = new SolidBrush(color))
        {
          if (!measurements.IsEmpty(graphics))
          {
            graphics.CompositingMode = mode;
            graphics.FillRegion(brush, measurements);
          }
        }
      }
    }

    /// <summary>
    /// Xor of the full image rectangle with the surveyed region leaves the image minus that region;
    /// any part of the region lying outside the image falls off the bitmap anyway.
    /// </summary>
    private void RenderUnmeasuredRegionBackground(Image image, Region measurements, Color color, CompositingMode mode)
    {
      var region = new Region(new Rectangle(Point.Empty, image.Size));
      region.Xor(measurements);
      using (var graphics = Graphics.FromImage(image))
      {
        using (Brush brush = new SolidBrush(color))
        {
          if (!region.IsEmpty(graphics))
          {
            graphics.CompositingMode = mode;
            graphics.FillRegion(brush, region);
          }
        }
      }
    }

    /// <summary>
    /// Builds one marker group per scan-point group. Each marker's label is the highest value of
    /// field among the listed BSSIDs at that point, formatted "#0", so -67.4 shows as "-67". Points
    /// without a scan result, or where none of the listed networks was seen, get an empty label.
    /// Locations are scaled and truncated to whole pixels.
    /// </summary>
    public Image GetScanOverlayImage(Size size, SurveyData snapshot, ScanPointMarkerStyle style, List<string> bssids,
      WlanNetwork.FieldType field, bool joined, double scale, float dpiScale)
    {
      var groups = new List<ScanPointGroupParameters>();
      foreach (var group in snapshot.ScanPointGroups)
      {
        ScanPointMarkerParameters marker;
        var markerList = new List<ScanPointMarkerParameters>();
        foreach (var vertex in group)
        {
          var    location = new Point((int) (scale*vertex.X), (int) (scale*vertex.Y));
          string text;
          var    scanResult = vertex.Weight as WlanScanResult;
          if (scanResult != null)
          {
            var list = scanResult.NetworkList.Where(o => bssids.Contains(o.BSSID));
            if (list.Count() != 0)
              text = list.Max(o => o.GetValueForField(field)).ToString("#0");
            else
              text = string.Empty;
          }
          else
            text = string.Empty;
          marker = new ScanPointMarkerParameters(location, style, text);
          markerList.Add(marker);
        }
        var parameters = new ScanPointGroupParameters(markerList, joined);
        groups.Add(parameters);
      }
      return GetScanOverlayImage(size, snapshot, groups, scale, dpiScale);
    }

    /// <summary>
    /// The bitmap's resolution is set to 96 times dpiScale. The surveyed region is then painted in
    /// half-transparent lime under the scan-point markers.
    /// </summary>
    private Image GetScanOverlayImage(Size size, SurveyData snapshot, IEnumerable<ScanPointGroupParameters> groups,
      double scale, float dpiScale)
    {
      var image = new Bitmap(size.Width, size.Height);
      (image as Bitmap).SetResolution(96 * dpiScale, 96 * dpiScale);
      var measurements = GetSurveyedRegion(snapshot, scale);
      var color        = GetColorForMeasuredRegion();
      // Copying onto the fresh image equals blending, and leaves no seams where the figures of the
      // region's one path overlap (libgdiplus blends their edges twice).
      RenderMeasuredRegionBackground(image, measurements, color, CompositingMode.SourceCopy);
      RenderScanPointMarkers(image, groups, dpiScale);
      return image;
    }

    /// <summary>
    /// Scan-point labels here come from the detailed list. Access-point markers are added only when
    /// bssids is non-empty and active is not null. A marker's name is its alias if one exists,
    /// otherwise the SSID from the full network list, which must then contain that BSSID. An empty
    /// SSID shows the localized hidden label.
    /// </summary>
    public Image GetVisualizationOverlayImage(Size size, SurveyData snapshot, List<string> bssids, List<string> active,
      string highlighted, double minRssi, bool isDrawNames, ScanPointMarkerStyle style, List<string> detailed,
      WlanNetwork.FieldType field, bool joined, double scale, float dpiScale)
    {
      var groups = new List<ScanPointGroupParameters>();
      ScanPointMarkerParameters marker;
      IEnumerable<WlanNetwork> list;
      foreach (var group in snapshot.ScanPointGroups)
      {
        var markerList = new List<ScanPointMarkerParameters>();
        foreach (var vertex in @group)
        {
          var    location = new Point((int) (scale*vertex.X), (int) (scale*vertex.Y));
          string text;
          var    scanResult = vertex.Weight as WlanScanResult;
          if (scanResult != null)
          {
            list = scanResult.NetworkList.Where(o => detailed.Contains(o.BSSID));
            if (list.Count() != 0)
              text = list.Max(o => o.GetValueForField(field)).ToString("#0");
            else
              text = string.Empty;
          }
          else
            text = string.Empty;
          marker = new ScanPointMarkerParameters(location, style, text);
          markerList.Add(marker);
        }
        var parameters = new ScanPointGroupParameters(markerList, joined);
        groups.Add(parameters);
      }
      var markers = new List<AccessPointMarkerParameters>();
      if ((bssids != null) && (bssids.Count != 0) && (active != null))
      {
        var dictionary = snapshot.GetAccessPointsLocationsFor(bssids);
        var networks = snapshot.GetFullNetworkList();
        foreach (var kvPair in dictionary)
        {
          var location = new Point((int) (scale*kvPair.Value.X), (int) (scale*kvPair.Value.Y));
          string network;
          if (!snapshot.AliasList.TryGetValue(kvPair.Key, out network))
          {
            network = networks.Find(o => o.BSSID.Equals(kvPair.Key)).SSID;
            if (network.Equals(string.Empty))
              network = Lang.GLOB_HIDDEN_SSID;
          }
          var score = kvPair.Value.Weight as double?;
          // An access point whose weight is at or above minRssi gets its icon, and its name is
          // drawn only when the icon is and names are enabled.
          var useMarkerIcon = score != null && minRssi <= (double) score;
          // A BSSID missing from active is drawn as ignored, and only the BSSID equal to
          // highlighted is drawn as highlighted.
          var marker1 = new AccessPointMarkerParameters(location, network, useMarkerIcon,
            useMarkerIcon && isDrawNames,
            !active.Contains(kvPair.Key), (kvPair.Key == highlighted));
          markers.Add(marker1);
        }
      }
      return GetVisualizationOverlayImage(size, groups, markers, dpiScale);
    }

    /// <summary>
    /// Scan-point markers are drawn first, so access-point icons and labels end up on top of them.
    /// </summary>
    private Image GetVisualizationOverlayImage(Size size, IEnumerable<ScanPointGroupParameters> groups,
      IEnumerable<AccessPointMarkerParameters> parameters, float dpiScale)
    {
      var image = new Bitmap(size.Width, size.Height);
      (image as Bitmap).SetResolution(96 * dpiScale, 96 * dpiScale);
      RenderScanPointMarkers(image, groups, dpiScale);
      RenderAccessPointMarkers(image, parameters, dpiScale);
      return image;
    }

    /// <summary>
    /// At a dpiScale of 1.5 or more, the double-size bitmaps are used. An unknown style yields
    /// null, which RenderScanPointMarkers skips.
    /// </summary>
    private Image GetImageForScanPointMarkerIcon(ScanPointMarkerStyle style, bool ignored, float dpiScale)
    {
      Image image;
      switch (style)
      {
        case ScanPointMarkerStyle.Simple:
        {
          if (ignored)
          {
            if (1.5f <= dpiScale)
              image = Resources.Srv_PointTransparent_24x36;
            else
              image = Resources.Srv_PointTransparent_12x18;
          }
          else
          {
            if (1.5f <= dpiScale)
              image = Resources.Srv_Point_24x36;
            else
              image = Resources.Srv_Point_12x18;
          }
          break;
        }
        case ScanPointMarkerStyle.Detailed:
        {
          if (ignored)
          {
            if (1.5f <= dpiScale)
              image = Resources.Srv_DetailedPointTransparent_64x82;
            else
              image = Resources.Srv_DetailedPointTransparent_32x41;
          }
          else
          {
            if (1.5f <= dpiScale)
              image = Resources.Srv_DetailedPoint_64x82;
            else
              image = Resources.Srv_DetailedPoint_32x41;
          }
          break;
        }
        default:
          image = null;
          break;
      }
      return image;
    }

    /// <summary>
    /// Draws in two passes: first all joining lines of every group, then all icons, so no line
    /// crosses an icon. Only groups marked as joined with at least two markers get lines. The three
    /// pens, at widths 5, 4 and 2 times dpiScale, give a steel-blue core with a 1-pixel white
    /// border and a faint dark rim.
    /// </summary>
    private void RenderScanPointMarkers(Image image, IEnumerable<ScanPointGroupParameters> groups, float dpiScale)
    {
      Point[] points;
      Rectangle rectangle;
      Image    icon;
      using (var graphics = Graphics.FromImage(image))
      {
        using (var blackPen = new Pen(Color.FromArgb(100, Color.Black), 5*dpiScale))
        using (var whitePen = new Pen(Color.White, 4*dpiScale))
        using (var bluePen = new Pen(Color.SteelBlue, 2*dpiScale))
        using (var font = new Font("Segoe UI", 8, FontStyle.Bold))
        using (var format = new StringFormat(StringFormatFlags.NoWrap))
        using (Brush brush = new SolidBrush(Color.White))
        {
          graphics.SmoothingMode = SmoothingMode.HighQuality;
          var lineCap     = LineCap.Round;
          var lineJoin = LineJoin.Round;
          blackPen.StartCap = lineCap;
          blackPen.LineJoin = lineJoin;
          blackPen.EndCap   = lineCap;
          whitePen.StartCap = lineCap;
          whitePen.LineJoin = lineJoin;
          whitePen.EndCap   = lineCap;
          bluePen.StartCap  = lineCap;
          bluePen.LineJoin  = lineJoin;
          bluePen.EndCap    = lineCap;
          format.Alignment     = StringAlignment.Center;
          format.LineAlignment = StringAlignment.Center;
          foreach (var group in groups)
          {
            if (group.IsMarkersJoined)
            {
              points = group.Markers.Select(o => o.Location).ToArray();
              if (2 <= points.Length)
              {
                graphics.DrawLines(blackPen, points);
                graphics.DrawLines(whitePen, points);
                graphics.DrawLines(bluePen, points);
              }
            }
          }
          foreach (var group in groups)
          {
            foreach (var marker in group.Markers)
            {
              icon = GetImageForScanPointMarkerIcon(marker.MarkerStyle, false, dpiScale);
              if (icon != null)
              {
                if (marker.MarkerStyle == ScanPointMarkerStyle.Simple)
                {
                  // The icon is placed so its point sits at the marker location, 19/24 of the way
                  // down a simple icon and 21/24 down a detailed one. For example, a 12x18 icon
                  // goes 6 left and 14 up, since integer 19*18/24 is 14.
                  rectangle = new Rectangle(marker.Location.X - icon.Width/2, marker.Location.Y - 19*icon.Height/24,
                                            icon.Width, icon.Height);
                  graphics.DrawImage(icon, rectangle);
                }
                else if (marker.MarkerStyle == ScanPointMarkerStyle.Detailed)
                {
                  rectangle = new Rectangle(marker.Location.X - icon.Width/2, marker.Location.Y - 21*icon.Height/24,
                                            icon.Width, icon.Height);
                  graphics.DrawImage(icon, rectangle);
                  if (!marker.Text.Equals(string.Empty))
                  {
                    // The label is centered in the top 80% of the detailed icon. For the 41-pixel
                    // icon that is the top 32 pixels.
                    rectangle.Height = (int) (0.8*rectangle.Height);
                    graphics.DrawString(marker.Text, font, brush, rectangle, format);
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Picks one of four variants from the ignored and highlighted flags, each in a double size for
    /// a dpiScale of 1.5 or more.
    /// </summary>
    private Image GetImageForAccessPointMarkerIcon(bool ignored, bool highlighted, float dpiScale)
    {
      Image image;
      if (ignored)
      {
        if (highlighted)
        {
          if (1.5f <= dpiScale)
            image = Resources.Srv_AccessPointTransparent_Selected_58x64;
          else
            image = Resources.Srv_AccessPointTransparent_Selected_29x32;
        }
        else
        {
          if (1.5f <= dpiScale)
            image = Resources.Srv_AccessPointTransparent_58x64;
          else
            image = Resources.Srv_AccessPointTransparent_29x32;
        }
      }
      else
      {
        if (highlighted)
        {
          if (1.5f <= dpiScale)
            image = Resources.Srv_AccessPoint_Selected_58x64;
          else
            image = Resources.Srv_AccessPoint_Selected_29x32;
        }
        else
        {
          if (1.5f <= dpiScale)
            image = Resources.Srv_AccessPoint_58x64;
          else
            image = Resources.Srv_AccessPoint_29x32;
        }
      }
      return image;
    }

    /// <summary>
    /// Draws every icon first, bottom-centered at its location, and records its box. Labels are
    /// then drawn in order, starting a margin below the location. A label that hits any recorded
    /// box is pushed down to just below that box plus the margin, and the check repeats. Each push
    /// moves the label below the box it hit, so that box cannot be hit again and the loop ends.
    /// Each placed label's box is recorded so later labels avoid it.
    /// </summary>
    private void RenderAccessPointMarkers(Image image, IEnumerable<AccessPointMarkerParameters> markers,
      float dpiScale)
    {
      Image           icon;
      GraphicsPath    path;
      Rectangle       bounds;
      Point           point;
      Matrix matrix;
      List<Rectangle> controlBoxes;
      int             margin;
      bool            intersects;
      double          opacity;
      using (var graphics = Graphics.FromImage(image))
      {
        using (var font = new Font("Segoe UI", 12*dpiScale, FontStyle.Bold))
        using (var format = new StringFormat(StringFormatFlags.NoWrap))
        {
          graphics.SmoothingMode = SmoothingMode.HighQuality;
          format.Alignment       = StringAlignment.Center;
          format.LineAlignment   = StringAlignment.Center;
          controlBoxes           = new List<Rectangle>();
          foreach (var parameters in markers)
          {
            if (parameters.UseMarkerIcon)
            {
              icon = GetImageForAccessPointMarkerIcon(parameters.IsMarkerIgnored, parameters.IsMarkerHighlighted,
                dpiScale);
              bounds = new Rectangle(parameters.Location.X - icon.Width/2, parameters.Location.Y - icon.Height,
                                     icon.Width, icon.Height);
              graphics.DrawImage(icon, bounds);
              controlBoxes.Add(bounds);
            }
          }
          foreach (var parameters in markers)
          {
            if (parameters.UseMarkerText)
            {
              // The margin is truncated to whole pixels: 6 at a dpiScale of 1 and 9 at 1.5.
              margin = (int) (6.5*dpiScale);
              point  = new Point(parameters.Location.X, parameters.Location.Y + margin);
              path = new GraphicsPath();
              path.AddString(parameters.Text, font.FontFamily, (int) font.Style, font.Size, point, format);
              do
              {
                bounds     = Rectangle.Ceiling(path.GetBounds());
                intersects = false;
                foreach (var rect in controlBoxes)
                {
                  if (rect.IntersectsWith(bounds))
                  {
                    matrix = new Matrix(1, 0, 0, 1, 0, rect.Bottom - bounds.Y + margin);
                    path.Transform(matrix);
                    intersects = true;
                    break;
                  }
                }
              } while (intersects);
              controlBoxes.Add(bounds);
              // Ignored markers halve every alpha. For example, the white fill drops from 255 to
              // 127 and the plain outline from 80 to 40.
              if (parameters.IsMarkerIgnored)
                opacity = 0.5;
              else
                opacity = 1;
              // A highlighted label gets a 6-pixel faint black halo under a 4-pixel light-blue
              // outline. Others get a plain dark 4-pixel outline, and the white fill goes on top
              // of either.
              if (parameters.IsMarkerHighlighted)
              {
                using (var blackPen = new Pen(Color.FromArgb((int) (30*opacity), Color.Black), 6))
                {
                  blackPen.LineJoin = LineJoin.Round;
                  graphics.DrawPath(blackPen, path);
                }
                using (var bluePen = new Pen(Color.FromArgb((int) (255*opacity), 130, 190, 255), 4))
                {
                  bluePen.LineJoin = LineJoin.Round;
                  graphics.DrawPath(bluePen, path);
                }
              }
              else
                using (var pen = new Pen(Color.FromArgb((int)(80 * opacity), Color.Black), 4))
                {
                  pen.LineJoin = LineJoin.Round;
                  graphics.DrawPath(pen, path);
                }
              using (Brush brush = new SolidBrush(Color.FromArgb((int) (255*opacity), Color.White)))
                graphics.FillPath(brush, path);
            }
          }
        }
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// The coverage types all read RSSI. Any type not listed throws ArgumentOutOfRangeException,
    /// and the range, coverage and troubleshooting renderers as well as GetWeightFor all depend on
    /// this mapping.
    /// </summary>
    public WlanNetwork.FieldType GetFieldType(VisualizationType type)
    {
      WlanNetwork.FieldType field;
      switch (type)
      {
        case VisualizationType.Signal:
        case VisualizationType.AccessPointCoverage:
        case VisualizationType.BandCoverage:
        case VisualizationType.PhyModeCoverage:
        case VisualizationType.LowSignal:
          field = WlanNetwork.FieldType.RSSI;
          break;
        case VisualizationType.SignalToInterferenceRatio:
        case VisualizationType.OverlappingChannels:
          field = WlanNetwork.FieldType.SIR;
          break;
        case VisualizationType.HttpsDownload:
        case VisualizationType.LowHttpsDownload:
          field = WlanNetwork.FieldType.HttpDownloadSpeed;
          break;
        case VisualizationType.HttpsUpload:
        case VisualizationType.LowHttpsUpload:
          field = WlanNetwork.FieldType.HttpUploadSpeed;
          break;
        case VisualizationType.WirelessTransmitRate:
          field = WlanNetwork.FieldType.TransmitRate;
          break;
        default:
          throw new ArgumentOutOfRangeException("type", type, "The parameter value is out of range.");
      }
      return field;
    }

    /// <summary>
    /// Finds each BSSID's lowest value over all vertices and returns the highest of those minimums.
    /// For example, if A reads -60 and -70 and B reads -50 and is missing at the second point, the
    /// minimums are -70 and the field's floor, so the result is -70. With no vertices, the
    /// dictionary stays empty and Max throws.
    /// </summary>
    private double GetMaxOfMinValuesFor(IEnumerable<Vertex> vertices, IReadOnlyCollection<string> bssids,
      WlanNetwork.FieldType field)
    {
      // With no BSSIDs, the field's floor stands in for the minimum.
      if ((bssids == null) || (bssids.Count == 0))
        return WlanNetwork.GetMinValueForField(field);
      var all = new List<string>(bssids);
      var max = new Dictionary<string, double>();
      foreach (var vertex in vertices)
      {
        // Once a BSSID reaches the field's floor, its minimum can go no lower, so it is dropped
        // from later vertices. The loop runs backwards so RemoveAt does not skip the next entry.
        for (var i = all.Count - 1; 0 <= i; i--)
        {
          var bssid = all[i];
          bool isMin;
          var  value = GetMinValue(vertex, bssid, field, out isMin);
          if (max.TryGetValue(bssid, out var prev))
            max[bssid] = Math.Min(value, prev);
          else
            max.Add(bssid, value);
          if (isMin)
            all.RemoveAt(i);
        }
      }
      return max.Values.Max();
    }

    /// <summary>
    /// A missing network counts as the field's floor, and minimum reports whether the value equals
    /// that floor. A vertex whose weight is not a scan result throws.
    /// </summary>
    private double GetMinValue(Vertex vertex, string bssid, WlanNetwork.FieldType field, out bool minimum)
    {
      WlanNetwork network;
      double      value, minValue;
      if (vertex.Weight is WlanScanResult data)
      {
        minValue = WlanNetwork.GetMinValueForField(field);
        network = data.GetNetworkByBssid(bssid);
        if (network != null)
          value = network.GetValueForField(field);
        else
          value = minValue;
        minimum = (value == minValue);
      }
      else
        throw new InvalidOperationException("Invalid data type attached to the vertex.");
      return value;
    }

    /// <summary>
    /// Covers each scan point with a circle of GuessAreaDiameter and, with three or more points,
    /// adds every convex envelope polygon, all scaled. With no scan points, the region is returned
    /// empty. MakeEmpty is needed because a new Region is infinite.
    /// </summary>
    public Region GetSurveyedRegion(SurveyData snapshot, double scale)
    {
      var area = new Region();
      area.MakeEmpty();
      // libgdiplus turns a union of curved regions into a 1-bit mask of at most 256 KB and crashes
      // beyond it, so the figures go into one path, whose Winding fill is their union; polygons are
      // turned to the direction of the ellipses.
      var graphicsPath = new GraphicsPath(FillMode.Winding);
      if (snapshot.ScanPointCount != 0)
      {
        PointF point;
        var    diameter = (float) (scale*snapshot.GuessAreaDiameter);
        foreach (var vertex in snapshot.AllScanPoints)
        {
          point        = new PointF((float) (scale*vertex.X), (float) (scale*vertex.Y));
          graphicsPath.AddEllipse(point.X - diameter/2, point.Y - diameter/2, diameter, diameter);
        }
      }
      if (3 <= snapshot.ScanPointCount)
      {
        PointF[]     points;
        foreach (var region in snapshot.ConvexEnvelopeVertices)
        {
          points       = region.Select(o => new PointF((float) (scale*o.X), (float) (scale*o.Y))).ToArray();
          // The shoelace sum gives the polygon's turning direction. For example, (0,0), (10,0),
          // (0,10) sums to 100, which is positive, so it is reversed. Under Winding fill, a
          // polygon turned against an ellipse would cancel it to zero where they overlap and leave
          // a hole.
          if (0 < points.Select((p, i) => p.X*points[(i + 1)%points.Length].Y - points[(i + 1)%points.Length].X*p.Y).Sum())
            Array.Reverse(points);
          graphicsPath.AddPolygon(points);
        }
      }
      if (graphicsPath.PointCount != 0)
        area = new Region(graphicsPath);
      return area;
    }

    /// <summary>
    /// libgdiplus keeps a combined curved region as a 1-bit mask of at most 256 KB (about 2 M
    /// pixels) and crashes beyond it. Returns the largest scale, up to the given one, at which the
    /// map with the snapshot's guess areas stays within that.
    /// </summary>
    public double GetRegionScale(SurveyData snapshot, double scale)
    {
      double r = snapshot.GuessAreaDiameter/2, left = 0, top = 0;
      double right = snapshot.MapSize.Width, bottom = snapshot.MapSize.Height;
      foreach (var vertex in snapshot.AllScanPoints)
      {
        left   = Math.Min(left, vertex.X - r);
        top    = Math.Min(top, vertex.Y - r);
        right  = Math.Max(right, vertex.X + r);
        bottom = Math.Max(bottom, vertex.Y + r);
      }
      // The bounds start as the map rectangle and grow by any circle that reaches past it;
      // 1,900,000 is the pixel budget. For example, bounds of 2000 by 1500 are 3,000,000 pixels,
      // giving sqrt(0.633) ≈ 0.80, which is returned when a scale of 1 is asked for.
      return Math.Min(scale, Math.Sqrt(1900000/((right - left)*(bottom - top))));
    }

    /// <summary>
    /// Builds the union, over every key and every triangulation, of the areas Engine returns for
    /// the given weight. Each key is passed to the weight callback together with the visualization
    /// type. An empty key list returns an empty region.
    /// </summary>
    private Region GetIsolineRegion(IEnumerable<string> keys, SurveyData snapshot, double weight,
      VisualizationType visualization, double scale)
    {
      var isolines = new List<Isoline>();
      GraphicsPath areaPath;
      var         region = new Region();
      region.MakeEmpty();
      Region isoline;
      PointF[] points;
      foreach (string key in keys)
      {
        foreach (var triangulation in snapshot.Triangulations)
        {
          isoline = new Region();
          isoline.MakeEmpty();
          isolines = Engine.GetIsolineCollection(triangulation, weight, GetWeightFor, new object[] {key, visualization});
          foreach (var isolineValue in isolines)
          {
            // All clockwise contours are unioned first, and only then are the counter-clockwise
            // ones cut out as holes. A hole therefore stays cut even if another outer contour
            // would cover it.
            if (isolineValue.IsClockwiseDirection)
            {
              areaPath = new GraphicsPath();
              points = isolineValue.Select(o => new PointF((float)(scale * o.X), (float)(scale * o.Y))).ToArray();
              areaPath.AddLines(points);
              areaPath.CloseFigure();
              isoline.Union(areaPath);
            }
          }
          foreach (var isolineValue in isolines)
          {
            if (!isolineValue.IsClockwiseDirection)
            {
              areaPath = new GraphicsPath();
              points = isolineValue.Select(o => new PointF((float)(scale * o.X), (float)(scale * o.Y))).ToArray();
              areaPath.AddLines(points);
              areaPath.CloseFigure();
              isoline.Exclude(areaPath);
            }
          }
          // Each triangulation is finished separately, so holes in one triangulation do not cut
          // areas from another.
          region.Union(isoline);
        }
      }
      return region;
    }

    /// <summary>
    /// The callback Engine uses for vertex weights. It expects exactly a BSSID string followed by a
    /// VisualizationType and returns NaN for any other parameters. A network absent at the vertex
    /// gets the field's default value here, not the floor used by GetMinValue.
    /// </summary>
    private double GetWeightFor(Vertex vertex, params object[] parameters)
    {
      WlanNetwork network;
      double      weight;
      if (parameters.Length == 2)
      {
        if (parameters[0] is string bssid)
        {
          if (parameters[1] is VisualizationType visualization)
          {
            if (vertex.Weight is WlanScanResult scanResult)
              network = scanResult.GetNetworkByBssid(bssid);
            else
              network = null;
            var field = GetFieldType(visualization);
            if (network != null)
              weight = network.GetValueForField(field);
            else
              weight = WlanNetwork.GetDefaultValueForField(field);
            return weight;
          }
        }
      }
      weight = double.NaN;
      return weight;
    }

    /// <summary>
    /// The hue runs from 240 at location 0 (blue) through 120 at 0.5 (green) to 0 at 1 (red),
    /// truncated. A location outside 0 to 1 gives a hue outside 0 to 360 (1.1 gives -24), and
    /// ColorFromHSVA then throws. A gradient type other than Spectrum returns Color.Empty.
    /// </summary>
    private Color InterpolatedColorForLocation(double location, LegendGradientType gradient, int alpha)
    {
      Color color = Color.Empty;
      if (gradient == LegendGradientType.Spectrum)
      {
        var hue = (int) (240*(1 - location));
        color = ColorFromHSVA(hue, 100, 100, alpha);
      }
      return color;
    }

    /// <summary>
    /// Standard six-sector HSV conversion, with hue 360 giving sector 6 and treated like sector 0.
    /// For example, hue 120 gives h 2 and f 0, so p and t are 0 and the color is (0, 255, 0); hue
    /// 180 gives (0, 255, 255).
    /// </summary>
    private Color ColorFromHSVA(int hue, int saturation, int value, int alpha)
    {
      if ((hue < 0) || (360 < hue))
        throw new ArgumentOutOfRangeException("hue", hue, "The parameter value is out of range.");
      if ((saturation < 0) || (100 < saturation))
        throw new ArgumentOutOfRangeException("saturation", saturation, "The parameter value is out of range.");
      if ((value < 0) || (100 < value))
        throw new ArgumentOutOfRangeException("value", value, "The parameter value is out of range.");
      if ((alpha < 0) || (255 < alpha))
        throw new ArgumentOutOfRangeException("alpha", alpha, "The parameter value is out of range.");
      var color = Color.Empty;
      var hu = (double)hue / 60;
      var s = (double)saturation / 100;
      var v = (int)(255 * ((double)value / 100));
      var h = (int)Math.Floor(hu);
      var f = hu - h;
      var p = (int)(v * (1 - s));
      var q = (int)(v * (1 - (s * f)));
      var t = (int)(v * (1 - (s * (1 - f))));
      switch (h)
      {
        case 0:
        case 6:
          color = Color.FromArgb(alpha, v, t, p);
          break;
        case 1:
          color = Color.FromArgb(alpha, q, v, p);
          break;
        case 2:
          color = Color.FromArgb(alpha, p, v, t);
          break;
        case 3:
          color = Color.FromArgb(alpha, p, q, v);
          break;
        case 4:
          color = Color.FromArgb(alpha, t, p, v);
          break;
        case 5:
          color = Color.FromArgb(alpha, v, p, q);
          break;
      }
      return color;
    }

    /// <summary>
    /// The args instance passed in is the one the caller inspects afterwards, which is how a
    /// handler's cancel reaches the render loops.
    /// </summary>
    private void OnRenderProgressChanged(ProgressChangedCancelEventArgs args)
    {
      if (RenderProgressChanged != null)
        RenderProgressChanged(this, args);
    }

    #endregion
  }
}
