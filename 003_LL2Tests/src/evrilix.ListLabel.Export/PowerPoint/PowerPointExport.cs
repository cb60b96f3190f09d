using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Threading;
using evrilix.ListLabel.Export.PowerPoint.Properties;
using System.Drawing;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Static entry points for the export; the private constructor keeps it from being
    /// instantiated, so all state lives in the static fields below and is shared by every open job.
    /// </summary>
    public sealed class PowerPointExport
    {
        /// <summary>
        /// Last job id handed out by JobOpenPP; it only grows, so ids are not reused after
        /// JobClosePP removes a job. CreatePresentation also reads it.
        /// </summary>
        internal static Int32 _job = 0;
        /// <summary>
        /// Per-job state keyed by the id returned from JobOpenPP; an entry exists from JobOpenPP
        /// until JobClosePP removes it, and every other entry point first looks its job up here.
        /// </summary>
        internal static Dictionary<Int32, PowerPointExportConfig> _configs = new Dictionary<Int32, PowerPointExportConfig>();
        /// <summary>
        /// Guards _configs in JobOpenPP, JobClosePP, CreatePresentation and LogExceptionDetails;
        /// Monitor locks are re-entrant, so these methods can call LogExceptionDetails while
        /// already holding it.
        /// </summary>
        internal static Object _lockForConfigs = new Object();

        private PowerPointExport()
        {
        }


        /// <summary>
        /// Writes an exception's type, message, inner exception and stack trace to the job's trace
        /// listener. Nothing is written when the job has no config, for example after JobClosePP or
        /// before JobOpenPP, or when the job was opened with debug false.
        /// </summary>
        internal static void LogExceptionDetails(Exception ex, Int32 job)
        {
            lock (_lockForConfigs)
            {
                if (_configs.ContainsKey(job))
                {
                    if (!_configs[job].Debug)
                        return;

                    _configs[job].ExportTraceListener.WriteLine(string.Format(".NET: caught {0} ({1}).", ex.GetType().ToString(), ex.Message));

                    if (ex.InnerException != null)
                        _configs[job].ExportTraceListener.WriteLine(string.Format(".NET: inner Exception {0} ({1}).", ex.InnerException.GetType().ToString(), ex.InnerException.Message));

                    _configs[job].ExportTraceListener.WriteLine(".NET: Stack Trace:");

                    // The stack trace is split on '\n' so each frame becomes its own trace line;
                    // any '\r' before the break stays at the end of the frame text.
                    foreach (var stackFrame in ex.StackTrace.Split('\n'))
                         _configs[job].ExportTraceListener.WriteLine(stackFrame);
                }
            }
        }


        #region Basics

        /// <summary>
        /// Opens a new export job and returns its id. The Bool marshalling reads the debug flag as
        /// a 4-byte Win32 BOOL, and the 64-bit return carries the 32-bit id or -1 when creating the
        /// job throws.
        /// </summary>
        public static Int64 JobOpenPP([MarshalAs(UnmanagedType.Bool)] Boolean debug)
        {
            lock (_lockForConfigs)
            {
                try
                {
                    // Interlocked.Increment already stores the new value in _job, so the
                    // assignment writes the same number back; starting from 0 the first job gets
                    // id 1, the next 2, and so on.
                    _job = Interlocked.Increment(ref _job);

                    // Dictionary.Add throws on a duplicate key; the id was incremented just above,
                    // so each call adds a fresh entry.
                    _configs.Add(_job, new PowerPointExportConfig(debug));

                    if (_configs.ContainsKey(_job))
                    {
                        _configs[_job].ExportTraceListener
                                          .WriteLine("JobOpen SUCEEDED PowerPoint -> " + _job.ToString());
                    }
                    if (!_configs.ContainsKey(_job) || _job <= 0)
                    {
                        _configs[_job].ExportTraceListener.WriteLine("JobOpen -> FAILED");
                    }

                    // The caller passes this id to every later call; it is also the key that
                    // JobClosePP removes.
                    return _job;
                }
                catch (Exception ex)
                {
                    // The config for _job may not exist if the exception came before or from Add,
                    // in which case LogExceptionDetails writes nothing and the caller only sees
                    // the -1.
                    LogExceptionDetails(ex, _job);
                    return -1;
                }
            }
        }


        /// <summary>
        /// Ends a job: writes a final trace line, disposes the listener, drops the progress manager
        /// reference and removes the config. Errors are logged and swallowed, so closing an unknown
        /// id does nothing visible.
        /// </summary>
        public static void JobClosePP([MarshalAs(UnmanagedType.I4)] Int32 job)
        {
            lock (_lockForConfigs)
            {
                try
                {
                    // For an unknown job the indexer throws KeyNotFoundException here; the handler
                    // below finds no config to log to, so the call simply returns.
                    _configs[job].ExportTraceListener.WriteLine("JobClose SUCEEDED PowerPoint -> " + job);
                    // The listener is disposed before the entry is removed, so no later trace
                    // write for this job can reach it once the entry is gone.
                    _configs[job].ExportTraceListener.Dispose();
                    _configs[job].ProgressManager = null;
                    _configs.Remove(job);
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                }
            }


        }


        /// <summary>
        /// Attaches a COM progress manager to the job and registers one progress section with it;
        /// SavePresentation later reports completion on that section.
        /// </summary>
        public static void PPSetProgressManager([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.IUnknown)] Object progressManager)
        {
            try
            {
                _configs[job].ExportTraceListener.WriteLine("PPSetProgressManager");

                if (_configs.ContainsKey(job))
                {
                    // The cast throws InvalidCastException if the COM object does not implement
                    // ILlProgressManager; a null object casts to null and leaves the job without
                    // progress reporting.
                    _configs[job].ProgressManager = (ILlProgressManager)progressManager;

                    if (_configs[job].ProgressManager != null)
                    {
                        // AddProgressSection fills ProgressManagerId through the ref argument; the
                        // id is stored on the config so SavePresentation can address the same
                        // section.
                        _configs[job].ProgressManager.AddProgressSection(10, ref _configs[job].ProgressManagerId); 
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

        }

        #endregion


        #region Presentation

        /// <summary>
        /// Creates the presentation for a job at the given UTF-16 path. It returns true when the
        /// PowerPointPresentation constructor succeeds and false on an IOException; any other
        /// exception is logged and rethrown.
        /// </summary>
        public static Boolean CreatePresentation([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.LPWStr)] String path)
        {
            var result = false;

            lock (_lockForConfigs)
            {
                try
                {
                    // Both a known job and a non-empty path are needed before anything is created;
                    // otherwise control falls through to the failure trace below.
                    if (_configs.ContainsKey(job) && !string.IsNullOrEmpty(path))
                    {
                        _configs[job].ExportTraceListener.WriteLine("CreatePresentation Path -> " + path);

                        try
                        {
                            // The new presentation replaces any earlier one on the config; all
                            // later slide, shape, text and table calls for this job write into it.
                            _configs[job].Presentation = new PowerPointPresentation(path);
                            _configs[job].ExportTraceListener
                                              .WriteLine("CreatePresentation SUCCEEDED -> " +
                                                          path + " Job -> " + job);
                            return true;
                        }
                        catch (IOException ex)
                        {
                            LogExceptionDetails(ex, job);
                            _configs[job].ExportTraceListener
                                              .WriteLine("CreatePresentation FAILED -> " +
                                                          path + " Job -> " + job);
                            return false;
                        }
                    }
                    // This failure trace checks the static counter _job, not the job parameter. If
                    // the job is unknown, the indexer throws KeyNotFoundException, and the outer
                    // handler rethrows it after trying to log.
                    if (string.IsNullOrEmpty(path) || _job <= 0)
                    {
                        _configs[job].ExportTraceListener
                                          .WriteLine("CreatePresentation FAILED -> " +
                                                      path + " Job -> " + job);
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            // Reached only when no presentation was created and no exception escaped; the success
            // and IOException paths return directly from inside the lock.
            return result;
        }



        /// <summary>
        /// Saves the job's presentation and reports 100 on the registered progress section. It
        /// returns false for an unknown job; save errors are logged and rethrown.
        /// </summary>
        public static Boolean SavePresentation([MarshalAs(UnmanagedType.I4)] Int32 job)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">> SavePresentation");

                    // Throws if CreatePresentation was never successful for this job, since
                    // Presentation is then not set; the exception is rethrown to the caller.
                    _configs[job].Presentation.SavePresentation();
                    result = true;

                    // Progress is reported only when PPSetProgressManager attached a manager; the
                    // section id comes from that earlier registration.
                    if (_configs[job].ProgressManager != null)
                        _configs[job].ProgressManager.SetProgress(_configs[job].ProgressManagerId, 100, null);

                    _configs[job].ExportTraceListener
                                      .WriteLine("<< SavePresentation");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Starts a new slide with the given page size and animation code. It returns true on
        /// success and false when the presentation raises an IOException; other exceptions are
        /// rethrown.
        /// </summary>
        public static Boolean AddNewSlide([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.I4)] Int32 pageWidth, [MarshalAs(UnmanagedType.I4)] Int32 pageHeight, [MarshalAs(UnmanagedType.I4)] Int32 animation)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> AddNewSlide");

                    // Page width and height arrive in the caller's units and are converted with
                    // the same helper used for every shape position below.
                    var width = PowerPointExportHelper.ConvertToPowerPointCoordinates(pageWidth);
                    var height = PowerPointExportHelper.ConvertToPowerPointCoordinates(pageHeight);

                    try
                    {
                        // The animation value is passed through unchanged; shapes, lines, images,
                        // text areas and tables inserted after this call go to this slide through
                        // the presentation object.
                        _configs[job].Presentation.AddNewSlide(width, height, animation);
                        result = true;
                    }
                    catch (IOException ex)
                    {
                        LogExceptionDetails(ex, job);
                        _configs[job].ExportTraceListener
                                          .WriteLine("AddNewSlide FAILED Job -> " + job);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }

        #endregion


        #region Shape

        /// <summary>
        /// Reads a RectProperties struct from the unmanaged pointer and inserts one rectangle shape
        /// with fill, optional border and position. It returns false for an unknown job.
        /// </summary>
        public static Boolean PPAddRect([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPAddRect");

                    var rect = new PowerPointRect();
                    // PtrToStructure copies the native struct into a managed value, so the pointer
                    // is only read during this call.
                    var rectProperties = (RectProperties)Marshal.PtrToStructure(props, typeof(RectProperties));
                    rect.Properties.FillType = rectProperties.fillPattern;
                    _configs[job].ExportTraceListener.WriteLine(">>> FillType " + rectProperties.fillPattern);

                    // Pattern 1 sets a single fill color from the background color; patterns 2 and
                    // 3 also set a second color from the foreground color; any other pattern sets
                    // only FillType. FromWin32 reads COLORREF as 0x00BBGGRR, so 0x0000FF becomes
                    // red.
                    switch (rectProperties.fillPattern)
                    {
                        case 1:
                            rect.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.backgroundFillPatternColor));
                            break;
                        case 2:
                        case 3:
                            rect.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.backgroundFillPatternColor));
                            rect.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.foregroundFillPatternColor));
                            break;
                    }

                    // Only the left border's weight and color are used as the outline; a left
                    // weight of 0 leaves the rectangle without a stroke setting, whatever the
                    // other edges hold.
                    if (rectProperties.borderWeightLeft != 0)
                    {
                        rect.Properties.StrokeWeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.borderWeightLeft);
                        rect.Properties.StrokeColor = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.borderColorLeft));
                    }

                    var rectLeft = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.left);
                    var rectTop = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.top);
                    // Width and height come from edge differences before conversion; for left 100
                    // and right 400, 300 is converted. A right edge left of the left edge gives a
                    // negative value.
                    var rectWidth = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.right - rectProperties.left);
                    var rectHeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.bottom - rectProperties.top);

                    rect.Properties.Position.Set(rectLeft, rectTop, rectWidth, rectHeight);

                    // The rectangle is added at once, unlike text areas and tables, which are held
                    // until their save calls.
                    _configs[job].Presentation.InsertShape(rect);

                    result = true;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPAddRect");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Inserts one oval built from an OvalProperties struct: the same fill rules as rectangles,
        /// an outline that is always set, and a position from the bounding edges.
        /// </summary>
        public static Boolean PPAddOval([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPAddOval");

                    var oval = new PowerPointOval();
                    var ovalProperties = (OvalProperties)Marshal.PtrToStructure(props, typeof(OvalProperties));
                    oval.Properties.FillType = ovalProperties.fillPattern;

                    switch (ovalProperties.fillPattern)
                    {
                        case 1:
                            oval.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((Int32)ovalProperties.backgroundFillPatternColor));
                            break;
                        case 2:
                        case 3:
                            oval.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((Int32)ovalProperties.backgroundFillPatternColor));
                            oval.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((Int32)ovalProperties.foregroundFillPatternColor));
                            break;
                    }

                    // The outline color and weight are applied even when lineWeight is 0; the
                    // color is copied channel by channel into the existing StrokeColor.
                    var color = ColorTranslator.FromWin32((Int32)ovalProperties.lineColor);
                    oval.Properties.StrokeColor.Set(color.R, color.G, color.B);
                    // lineWeight is converted with the coordinate helper, just as the rectangle's
                    // border weight is.
                    oval.Properties.StrokeWeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(ovalProperties.lineWeight);

                    var ovalLeft = PowerPointExportHelper.ConvertToPowerPointCoordinates(ovalProperties.left);
                    var ovalTop = PowerPointExportHelper.ConvertToPowerPointCoordinates(ovalProperties.top);
                    var ovalWidth = PowerPointExportHelper.ConvertToPowerPointCoordinates(ovalProperties.right - ovalProperties.left);
                    var ovalHeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(ovalProperties.bottom - ovalProperties.top);

                    oval.Properties.Position.Set(ovalLeft, ovalTop, ovalWidth, ovalHeight);

                    _configs[job].Presentation.InsertShape(oval);

                    result = true;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPAddOval");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Inserts a straight line from a LineProperties struct, using its bounding box, a flip
        /// flag for lines drawn upward, the line color, weight and type. Several trace lines record
        /// the color and size.
        /// </summary>
        public static Boolean PPAddLine([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPAddLine");

                    // The line color is read once and later stored as the shape's fill color.
                    var lineProperties = (LineProperties)Marshal.PtrToStructure(props, typeof(LineProperties));
                    var color = ColorTranslator.FromWin32((Int32)lineProperties.lineColor);

                    _configs[job].ExportTraceListener
                                      .WriteLine("Color: " + lineProperties.lineColor);
                    _configs[job].ExportTraceListener
                                      .WriteLine("Color Red: " + color.R);
                    _configs[job].ExportTraceListener
                                      .WriteLine("Color Green: " + color.G);
                    _configs[job].ExportTraceListener
                                      .WriteLine("Color Blue: " + color.B);

                    var line = new PowerPointLine();
                    var lineLeft = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.left);
                    var lineTop = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.top);
                    var lineWidth = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.right - lineProperties.left);
                    var lineHeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.bottom - lineProperties.top);
                    var horizontalFlip = false;

                    // A negative converted height means the bottom edge lies above the top edge.
                    // The box is rebuilt from bottom to top and HorizontalFlip is set; for top 500
                    // and bottom 200 the new top is 200, the converted height input is 300, and
                    // the flag is true.
                    if (lineHeight < 0)
                    {
                        _configs[job].ExportTraceListener
                                          .WriteLine("Smaller!");
                        // Left and width are recomputed from the same inputs as above, so they
                        // keep their values; only the top and the height change.
                        lineLeft = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.left);
                        lineTop = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.bottom);
                        lineWidth = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.right - lineProperties.left);
                        lineHeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(lineProperties.top - lineProperties.bottom);
                        horizontalFlip = true;
                    }

                    _configs[job].ExportTraceListener
                                      .WriteLine("Width: " + lineWidth);
                    _configs[job].ExportTraceListener
                                      .WriteLine("Height: " + lineHeight);

                    line.Properties.Position.Set(lineLeft, lineTop, lineWidth, lineHeight);
                    // Set after Position.Set so the flag for an upward line is kept on the line's
                    // position.
                    line.Properties.Position.HorizontalFlip = horizontalFlip;

                    // The line's color goes into PropertyFill.FillColor rather than a stroke
                    // property.
                    line.Properties.PropertyFill.FillColor = new HexColor(color);
                    // lineWeight and lineType are copied as received, without the coordinate
                    // conversion used for rectangle and oval outlines.
                    line.Properties.LineWeight = lineProperties.lineWeight;
                    line.Properties.LineType = lineProperties.lineType;

                    _configs[job].Presentation.InsertLine(line);

                    result = true;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPAddLine");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }

        #endregion


        #region TextArea

        /// <summary>
        /// Builds a text box from a RectProperties struct and keeps it in the job's TextAreas
        /// instead of inserting it. It returns the new text area id for PPAddParagraphToTextArea
        /// and PPSaveTextArea, or 0 for an unknown job.
        /// </summary>
        public static Int64 PPAddTextArea([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            Int64 result = 0;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> TextArea");

                    var rectProperties = (RectProperties)Marshal.PtrToStructure(props, typeof(RectProperties));
                    var textBox = new PowerPointTextBox();
                    var textBoxLeft = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.left);
                    var textBoxTop = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.top);
                    // The left border weight is subtracted once from both width and height before
                    // conversion; for left 0, right 1000 and weight 20, 980 is converted.
                    var textBoxWidth = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.right - rectProperties.left - rectProperties.borderWeightLeft);
                    var textBoxHeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.bottom - rectProperties.top - rectProperties.borderWeightLeft);
                    var strokeWeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.borderWeightLeft);
                    var color = ColorTranslator.FromWin32((Int32)rectProperties.borderColorLeft);

                    _configs[job].ExportTraceListener
                                      .WriteLine("StrokeWeight: " + strokeWeight);

                    textBox.Properties.Position.Set(textBoxLeft, textBoxTop, textBoxWidth, textBoxHeight);
                    textBox.Properties.StrokeColor.Set(color.R, color.G, color.B);
                    textBox.Properties.StrokeWeight = strokeWeight;
                    // The fill uses the same pattern rules as PPAddRect: 1 gives one color, 2 and
                    // 3 give two colors, and other values set only FillType.
                    textBox.Properties.FillType = rectProperties.fillPattern;

                    switch (rectProperties.fillPattern)
                    {
                        case 1:
                            textBox.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.backgroundFillPatternColor));
                            break;
                        case 2:
                        case 3:
                            textBox.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.backgroundFillPatternColor));
                            textBox.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.foregroundFillPatternColor));
                            break;
                    }

                    // The per-job text area counter is a field, so it can be passed by ref;
                    // Interlocked.Increment already stores the new count, and the assignment
                    // repeats it. Each call gets an id one higher than the last.
                    _configs[job].TextAreaCount = Interlocked.Increment(ref _configs[job].TextAreaCount);
                    _configs[job].TextAreas.Add(_configs[job].TextAreaCount, textBox);

                    // The returned id is the dictionary key; the caller needs it for every
                    // paragraph and for the final save.
                    result = _configs[job].TextAreaCount;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< TextArea");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Appends paragraphs to a pending text area. Each non-empty line of the content becomes
        /// one paragraph with the struct's font, color, size, style and alignment. It returns false
        /// when the job or text area id is unknown.
        /// </summary>
        public static Boolean PPAddParagraphToTextArea([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.I4)] Int32 textArea, IntPtr props)
        {
            var result = false;

            try
            {
                // The struct is read before the job check, so the pointer is dereferenced even for
                // an unknown job.
                var paragraphProperties = (ParagraphProperties)Marshal.PtrToStructure(props, typeof(ParagraphProperties));

                if (_configs.ContainsKey(job) && _configs[job].TextAreas.ContainsKey(textArea))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> AddParagraphToTextArea");

                    // Content is split on '\n'; for "A\n\nB" two paragraphs, "A" and "B", are
                    // added, and the empty middle segment is dropped.
                    foreach (var paragraph in paragraphProperties.content.Split('\n'))
                    {
                        // Only empty segments are skipped. A segment equal to "dummy" is kept and,
                        // unlike PPAddTextToCell, is stored here as the literal text.
                        if (string.IsNullOrEmpty(paragraph) && paragraph != "dummy")
                        {
                           continue;
                        }

                        var textParagraph = new PowerPointTextParagraph();

                        textParagraph.Content = paragraph;
                        _configs[job].ExportTraceListener.WriteLine("Content -> " + textParagraph.Content);

                        textParagraph.PropertyFont.FontBold = paragraphProperties.fontBold;
                        textParagraph.PropertyFont.FontColor = new HexColor(ColorTranslator.FromWin32((Int32)paragraphProperties.fontColor));
                        textParagraph.PropertyFont.FontItalic = paragraphProperties.fontItalic;
                        textParagraph.PropertyFont.FontName = paragraphProperties.fontName;
                        // The font size goes through ConvertFontSize, while positions use
                        // ConvertToPowerPointCoordinates.
                        textParagraph.PropertyFont.FontSize = PowerPointExportHelper.ConvertFontSize(paragraphProperties.fontSize);
                        textParagraph.PropertyFont.FontStrikeout = paragraphProperties.fontStrikeout;
                        textParagraph.PropertyFont.FontUnderline = paragraphProperties.fontUnderline;
                        textParagraph.TextAlignment = paragraphProperties.horizontalAlignment;

                        _configs[job].ExportTraceListener.WriteLine("Rotation -> " + paragraphProperties.rotation);
                        // Rotation belongs to the text area's paragraph collection, not to a
                        // single paragraph, so each line sets the same value and the struct's
                        // rotation applies to the whole box.
                        _configs[job].TextAreas[textArea].Properties.Paragraphs.Rotation =
                         paragraphProperties.rotation;
                        _configs[job].TextAreas[textArea].Properties.Paragraphs.AddParagraph(textParagraph);

                    }

                    result = true;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< AddParagraphToTextArea");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Inserts a pending text area into the current slide and removes it from TextAreas. It
        /// returns false when the job or id is unknown, which includes an id that was already
        /// saved.
        /// </summary>
        public static Boolean PPSaveTextArea([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.I4)] Int32 textArea)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job) && _configs[job].TextAreas.ContainsKey(textArea))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> SaveTextArea");

                    // The text area goes to the presentation's current slide at save time, not at
                    // the slide that was current when PPAddTextArea ran.
                    _configs[job].Presentation.InsertTextArea(_configs[job].TextAreas[textArea]);
                    // Removing the entry makes the id unusable afterwards, so later paragraph or
                    // save calls with it return false.
                    _configs[job].TextAreas.Remove(textArea);

                    _configs[job].ExportTraceListener
                                      .WriteLine("Save -> OK");

                    result = true;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< SaveTextArea");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }

        #endregion


        #region Picture

        /// <summary>
        /// Inserts a picture from an ImageProperties struct: position from the edges, an optional
        /// border and the file name. It returns false for an unknown job.
        /// </summary>
        public static Boolean PPAddImage([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPAddImage");

                    var imageProperties = (ImageProperties)Marshal.PtrToStructure(props, typeof(ImageProperties));
                    var image = new PowerPointImage();

                    double left = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.left);
                    double top = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.top);
                    double width = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.right - imageProperties.left);
                    double height = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.bottom - imageProperties.top);

                    image.Properties.Position.Set(left, top, width, height);

                    // A border is set only for a nonzero weight; the weight is used as received,
                    // while rectangle outlines convert theirs with the coordinate helper.
                    if (imageProperties.borderWeight != 0)
                    {
                        image.Properties.StrokeWeight = imageProperties.borderWeight;
                        image.Properties.StrokeColor = new HexColor(ColorTranslator.FromWin32((Int32)imageProperties.borderColor));
                    }

                    // Only the file name is handed to the image object; reading the file is left
                    // to InsertImage.
                    image.Properties.FileName = imageProperties.fileName;

                    _configs[job].Presentation.InsertImage(image);

                    result = true;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPAddImage");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }

        #endregion


        #region Table
        /// <summary>
        /// Creates a table with a position taken from a RectProperties struct and stores it in the
        /// job's Tables. It returns the new table id for PPSetGrid, PPAddRow, PPAddCell and
        /// PPSaveTable, or 0 for an unknown job.
        /// </summary>
        public static Int64 PPAddTable([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            Int64 result = 0;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPTable");

                    var rectProperties = (RectProperties)Marshal.PtrToStructure(props, typeof(RectProperties));
                    var table = new PowerPointTable();

                    var rectLeft = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.left);
                    var rectTop = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.top);
                    var rectWidth = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.right - rectProperties.left);
                    var rectHeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.bottom - rectProperties.top);

                    // These trace lines record the raw edge values and differences, not the
                    // converted values passed to table.Position.
                    _configs[job].ExportTraceListener
                                      .WriteLine("rectLeft -> " + rectProperties.left);
                    _configs[job].ExportTraceListener
                                      .WriteLine("rectTop -> " + rectProperties.top);
                    _configs[job].ExportTraceListener
                                      .WriteLine("rectWidth -> " + (rectProperties.right - rectProperties.left));
                    _configs[job].ExportTraceListener
                                      .WriteLine("rectHeight -> " + (rectProperties.bottom - rectProperties.top));

                    table.Position.Set(rectLeft, rectTop, rectWidth, rectHeight);
                    // ColNum is reset to 0 for each new table.
                    _configs[job].ColNum = 0;

                    // TableCount follows the same pattern as TextAreaCount: one higher per table
                    // in this job, used both as the key and as the return value.
                    _configs[job].TableCount = Interlocked.Increment(ref _configs[job].TableCount);
                    var tableID = _configs[job].TableCount;

                    // Tables are kept by id, and PPSaveTable leaves the entry in place after
                    // inserting it.
                    _configs[job].Tables.Add(tableID, table);
                    result = tableID;

                    _configs[job].ExportTraceListener
                                      .WriteLine("PPTableId -> " + tableID);
                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPTable");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Appends a row to a pending table with its height taken from the struct's top and bottom.
        /// It always returns 0, and does nothing for an unknown job or table id.
        /// </summary>
        public static Int64 PPAddRow([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.I4)] Int32 tableId, IntPtr props)
        {
            Int64 result = 0;

            try
            {
                if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(tableId))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Row");

                    var rectProperties = (RectProperties)Marshal.PtrToStructure(props, typeof(RectProperties));

                    // The new row is the one PPAddCell targets through the table's CurrentRow, so
                    // each row's cells must be added after this call and before the next PPAddRow.
                    var row = _configs[job].Tables[tableId].AddRow();

                    // The raw height is traced, then converted; for top 40 and bottom 100, 60 is
                    // converted and becomes RowHeight, which PPAddCell may reduce by cell margins.
                    double rectHeight = rectProperties.bottom - rectProperties.top;
                    _configs[job].ExportTraceListener
                                      .WriteLine("Row height (PP): " + rectHeight);
                    row.RowHeight = PowerPointExportHelper.ConvertToPowerPointCoordinates(rectHeight);
                    _configs[job].ExportTraceListener
                                      .WriteLine("Row height (PP Units): " + row.RowHeight);

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< Row");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Adds a cell to the current row of a pending table and records it as the job's
        /// LastTableCell, which the text, dummy and image cell calls use. It sets size, borders,
        /// margins, fill, spans and merge flags. It always returns 0.
        /// </summary>
        public static Int64 PPAddCell([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.I4)] Int32 tableId, IntPtr props)
        {
            Int64 result = 0;

            try
            {
                if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(tableId))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Cell");

                    var rectProperties = (RectProperties)Marshal.PtrToStructure(props, typeof(RectProperties));

                    _configs[job].ExportTraceListener
                                      .WriteLine("Left: " + rectProperties.left);
                    _configs[job].ExportTraceListener
                                      .WriteLine("Right: " + rectProperties.right);

                    var table = _configs[job].Tables[tableId];
                    // The row at index CurrentRow − 1 receives the cell; the returned cell becomes
                    // LastTableCell for the whole job, whichever table it belongs to.
                    _configs[job].LastTableCell = table.Rows[(Int32)(table.CurrentRow - 1)].AddCell();
                    // Cell width and height are kept in raw units; PPAddImageToCell compares them
                    // with raw picture sizes, so both sides stay in the same units.
                    _configs[job].LastTableCell.Width = rectProperties.right - rectProperties.left;
                    _configs[job].LastTableCell.Height = rectProperties.bottom - rectProperties.top;

                    _configs[job].ExportTraceListener
                                      .WriteLine("GridSpan: " + rectProperties.gridSpan);
                    _configs[job].ExportTraceListener
                                      .WriteLine("RowSpan: " + rectProperties.rowSpan);

                    // Each edge gets its own COLORREF color and weight, and the weights are cast
                    // to UInt32 without coordinate conversion.
                    _configs[job].LastTableCell.Border.BorderBottom.Color = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.borderColorBottom));
                    _configs[job].LastTableCell.Border.BorderBottom.Size = (UInt32)rectProperties.borderWeightBottom;
                    _configs[job].LastTableCell.Border.BorderLeft.Color = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.borderColorLeft));
                    _configs[job].LastTableCell.Border.BorderLeft.Size = (UInt32)rectProperties.borderWeightLeft;
                    _configs[job].LastTableCell.Border.BorderRight.Color = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.borderColorRight));
                    _configs[job].LastTableCell.Border.BorderRight.Size = (UInt32)rectProperties.borderWeightRight;
                    _configs[job].LastTableCell.Border.BorderTop.Color = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.borderColorTop));
                    _configs[job].LastTableCell.Border.BorderTop.Size = (UInt32)rectProperties.borderWeightTop;

                    // All four margins are converted and set only when at least one is positive;
                    // otherwise all four are set to 0.
                    if (rectProperties.marginTop > 0 || rectProperties.marginBottom > 0 || rectProperties.marginLeft > 0 || rectProperties.marginRight > 0)
                    {
                        _configs[job].LastTableCell.LeftMargin = (Int32)PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.marginLeft);
                        _configs[job].LastTableCell.RightMargin = (Int32)PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.marginRight);
                        _configs[job].LastTableCell.TopMargin = (Int32)PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.marginTop);
                        _configs[job].LastTableCell.BottomMargin = (Int32)PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.marginBottom);
                        // Top and bottom margins are also subtracted from the current row's
                        // height; every cell carrying such margins subtracts again from the same
                        // row.
                        if (rectProperties.marginTop > 0)
                        {
                            table.Rows[(int)(table.CurrentRow - 1)].RowHeight -= PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.marginTop);
                        }
                        if (rectProperties.marginBottom > 0)
                        {
                            table.Rows[(int)(table.CurrentRow - 1)].RowHeight -= PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.marginBottom);
                        }
                        _configs[job].ExportTraceListener
                                          .WriteLine("New Row Height: " + table.Rows[(Int32)(table.CurrentRow - 1)].RowHeight);
                    }
                    else
                    {
                        _configs[job].LastTableCell.LeftMargin = 0;
                        _configs[job].LastTableCell.RightMargin = 0;
                        _configs[job].LastTableCell.TopMargin = 0;
                        _configs[job].LastTableCell.BottomMargin = 0;
                    }

                    // A fill is set only for pattern 17 with a nonzero background color; a
                    // COLORREF of 0, which is black, is not applied, and other patterns keep the
                    // cell's default fill.
                    if (rectProperties.fillPattern == 17 && rectProperties.backgroundFillPatternColor != 0)
                    {
                        _configs[job].LastTableCell.Fill.FillColor = new HexColor(ColorTranslator.FromWin32((Int32)rectProperties.backgroundFillPatternColor));
                    }

                    // Spans and merge flags are copied only when positive or true, so zero or
                    // false values leave the cell's own defaults.
                    if (rectProperties.gridSpan > 0)
                    {
                        _configs[job].LastTableCell.GridSpan = rectProperties.gridSpan;
                    }

                    if (rectProperties.rowSpan > 0)
                    {
                        _configs[job].LastTableCell.RowSpan = rectProperties.rowSpan;
                    }

                    _configs[job].ExportTraceListener
                                      .WriteLine("Horizontal Merge: " + rectProperties.horizontalMerge);
                    if (rectProperties.horizontalMerge)
                    {
                        _configs[job].LastTableCell.HorizontalMerge = rectProperties.horizontalMerge;
                    }

                    _configs[job].ExportTraceListener
                                      .WriteLine("Vertical Merge: " + rectProperties.verticalMerge);

                    if (rectProperties.verticalMerge)
                    {
                        _configs[job].LastTableCell.VerticalMerge = rectProperties.verticalMerge;
                    }

                    // Cells groups the converted left and right edges of each cell by row number,
                    // creating the inner dictionary for the first cell of a row; PPSaveTable
                    // clears it.
                    if (_configs[job].Cells.ContainsKey(table.CurrentRow))
                    {
                        _configs[job].Cells[table.CurrentRow].Add(_configs[job].LastTableCell, new KeyValuePair<double, double>(PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.left), PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.right)));
                    }
                    else
                    {
                        var cellDictionary = new Dictionary<PowerPointCell, KeyValuePair<double, double>>();
                        cellDictionary.Add(_configs[job].LastTableCell, new KeyValuePair<double, double>(PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.left), PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.right)));
                        _configs[job].Cells.Add(table.CurrentRow, cellDictionary);
                    }

                    // CellCoordinates collects each distinct converted x edge across all cells;
                    // PPSaveTable sorts it before insertion, and for cells 0–100 and 100–250 it
                    // holds the converted 0, 100 and 250.
                    if (!_configs[job].CellCoordinates.Contains(PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.left)))
                    {
                        _configs[job].CellCoordinates.Add(PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.left));
                    }

                    if (!_configs[job].CellCoordinates.Contains(PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.right)))
                    {
                        _configs[job].CellCoordinates.Add(PowerPointExportHelper.ConvertToPowerPointCoordinates(rectProperties.right));
                    }

                    _configs[job].ExportTraceListener.WriteLine("<<< Cell");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }
        /// <summary>
        /// Sets a table's column grid from a native array of doubles: arraySize values are copied,
        /// each converted with the coordinate helper, and the list is handed to the table.
        /// </summary>
        public static void PPSetGrid([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.I4)] Int32 tableID, [MarshalAs(UnmanagedType.I4)] Int32 arraySize, IntPtr props)
        {
            try
            {
                if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(tableID))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPSetGrid");

                    // Marshal.Copy reads exactly arraySize doubles from the pointer, so the
                    // caller's buffer must hold at least that many; an arraySize of 0 gives an
                    // empty grid.
                    var buffer = new Double[arraySize];
                    Marshal.Copy(props, buffer, 0, arraySize);

                    var colList = buffer.ToList();

                    var table = _configs[job].Tables[tableID];

                    // The count is taken once, and each raw value is traced before being replaced
                    // in place by its converted value.
                    for (Int32 i = colList.Count, k = 0; k < i; k++)
                    {
                        _configs[job].ExportTraceListener
                                          .WriteLine("Value: " + colList[k]);
                        colList[k] = PowerPointExportHelper.ConvertToPowerPointCoordinates(colList[k]);
                    }

                    table.SetGridList(colList);

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPSetGrid");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }
        }

        /// <summary>
        /// Adds text to the most recent cell from PPAddCell: each non-empty line of the content
        /// becomes a paragraph with the struct's font settings, and the set is serialized into the
        /// cell. It always returns 0.
        /// </summary>
        public static Int64 PPAddTextToCell([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            Int64 result = 0;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPAddTextToCell");

                    var paragraphProperties = (ParagraphProperties)Marshal.PtrToStructure(props, typeof(ParagraphProperties));
                    var paragraphs = new PowerPointPropertyParagraphs();

                    // Lines are split on '\n' and empty segments are skipped, as in
                    // PPAddParagraphToTextArea.
                    foreach (var paragraph in paragraphProperties.content.Split('\n'))
                    {
                        if (string.IsNullOrEmpty(paragraph) && paragraph != "dummy")
                        {
                            continue;
                        }

                        var textParagraph = new PowerPointTextParagraph();


                        // A segment equal to "dummy" is stored as an empty paragraph, so it still
                        // adds a line with the given font but no text.
                        textParagraph.Content = paragraph == "dummy" ? "" : paragraph;
                        textParagraph.PropertyFont.FontBold = paragraphProperties.fontBold;
                        textParagraph.PropertyFont.FontColor = new HexColor(ColorTranslator.FromWin32((Int32)paragraphProperties.fontColor));
                        textParagraph.PropertyFont.FontItalic = paragraphProperties.fontItalic;
                        textParagraph.PropertyFont.FontName = paragraphProperties.fontName;
                        textParagraph.PropertyFont.FontSize = PowerPointExportHelper.ConvertFontSize(paragraphProperties.fontSize);
                        textParagraph.PropertyFont.FontStrikeout = paragraphProperties.fontStrikeout;
                        textParagraph.PropertyFont.FontUnderline = paragraphProperties.fontUnderline;
                        textParagraph.TextAlignment = paragraphProperties.horizontalAlignment;
                        _configs[job].ExportTraceListener
                                          .WriteLine("Fontname -> " + paragraphProperties.fontName);
                        _configs[job].ExportTraceListener
                                          .WriteLine("Content -> " + paragraph);
                        // Rotation sets the cell's text direction: 90 gives Vertical270, 180 gives
                        // Horizontal and 270 gives Vertical; any other value leaves the cell's
                        // setting unchanged. It is set once per paragraph, always to the same
                        // value.
                        switch (paragraphProperties.rotation)
                        {
                            case 90:
                                _configs[job].ExportTraceListener
                                                  .WriteLine("Rotation -> 90");
                                _configs[job].LastTableCell.Properties.Vertical = DocumentFormat.OpenXml.Drawing.TextVerticalValues.Vertical270;
                                break;
                            case 180:
                                _configs[job].ExportTraceListener
                                                  .WriteLine("Rotation -> 180");
                                _configs[job].LastTableCell.Properties.Vertical = DocumentFormat.OpenXml.Drawing.TextVerticalValues.Horizontal;
                                break;
                            case 270:
                                _configs[job].ExportTraceListener
                                                  .WriteLine("Rotation -> 270");
                                _configs[job].LastTableCell.Properties.Vertical = DocumentFormat.OpenXml.Drawing.TextVerticalValues.Vertical;
                                break;
                            default:
                                break;
                        }

                        paragraphs.AddParagraph(textParagraph);
                    }

                    // All paragraphs from this call are serialized together and added as one
                    // object to the cell, so repeated calls append further blocks.
                    _configs[job].LastTableCell.AddObjectToCell(paragraphs.TableSerialize());

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPAddTextToCell");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }


        /// <summary>
        /// Adds one empty paragraph with font size 1.0 to the most recent cell, so that cell
        /// receives a paragraph without text. It always returns 0.
        /// </summary>
        public static Int64 PPAddDummyToCell([MarshalAs(UnmanagedType.I4)] Int32 job)
        {
            Int64 result = 0;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> AddDummyToCell");

                    var paragraphs = new PowerPointPropertyParagraphs();
                    var textParagraph = new PowerPointTextParagraph();

                    // The size 1.0 is set directly, without ConvertFontSize.
                    textParagraph.PropertyFont.FontSize = 1.0;
                    textParagraph.Content = "";
                    paragraphs.AddParagraph(textParagraph);
                    _configs[job].LastTableCell.AddObjectToCell(paragraphs.TableSerialize());

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< AddDummyToCell");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }
        #endregion


        #region TableImage

        /// <summary>
        /// Places a picture inside the most recent cell. For gauge and Gantt pictures it computes
        /// how much smaller than the cell they are as a percentage offset, then serializes the
        /// image against the presentation's slide part. It always returns 0.
        /// </summary>
        public static Int64 PPAddImageToCell([MarshalAs(UnmanagedType.I4)] Int32 job, IntPtr props)
        {
            Int64 result = 0;

            try
            {
                if (_configs.ContainsKey(job))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> PPAddImageToCell");

                    var imageProperties = (ImageProperties)Marshal.PtrToStructure(props, typeof(ImageProperties));
                    var image = new PowerPointImage();

                    double differenceHeight = 0;
                    double differenceWidth = 0;
                    double pictureWidth = 0;
                    double pictureHeight = 0;

                    // A gauge's size comes from its edge differences. A Gantt picture uses right
                    // and bottom directly as width and height. For any other picture both sizes
                    // stay 0, and so do the offsets.
                    if (imageProperties.isGauge)
                    {
                        pictureHeight = imageProperties.bottom - imageProperties.top;
                        pictureWidth = imageProperties.right - imageProperties.left;
                    }
                    else if (imageProperties.isGantt)
                    {
                        pictureHeight = imageProperties.bottom;
                        pictureWidth = imageProperties.right;
                    }

                    // Each offset is how far, in percent of the cell, the picture falls short. For
                    // a cell width of 200 and a picture width of 150, 150 / 2 is 75, and (75 −
                    // 100) × −1 gives 25; a picture at least as large as the cell gets 0.
                    if (imageProperties.isGauge || imageProperties.isGantt)
                    {
                        if (pictureHeight < _configs[job].LastTableCell.Height)
                        {
                            // The same percentage formula is used for height and width: 100 minus
                            // the picture's share of the cell.
                            differenceHeight = ((pictureHeight / (_configs[job].LastTableCell.Height / 100)) - 100) * -1;
                        }
                        else
                        {
                            differenceHeight = 0;
                        }

                        if (pictureWidth < _configs[job].LastTableCell.Width)
                        {
                            differenceWidth = ((pictureWidth / (_configs[job].LastTableCell.Width / 100)) - 100) * -1;
                        }
                        else
                        {
                            differenceWidth = 0;
                        }
                    }

                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> IsGantt: " + imageProperties.isGantt);

                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> IsGauge: " + imageProperties.isGauge);
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Picture Width: " + pictureWidth);
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Picture Height: " + pictureHeight);

                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Cell Width: " + _configs[job].LastTableCell.Width.ToString());
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Cell Height: " + _configs[job].LastTableCell.Height.ToString());

                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Width: " + differenceWidth);
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> Height: " + differenceHeight);

                    // The width offset goes first and the height offset second in the offset
                    // object.
                    image.Offset = new PowerPointPropertyOffset(differenceWidth, differenceHeight);

                    // Unlike the offsets, the position is converted with the coordinate helper as
                    // for free images on the slide.
                    var left = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.left);
                    var top = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.top);
                    var width = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.right - imageProperties.left);
                    var height = PowerPointExportHelper.ConvertToPowerPointCoordinates(imageProperties.bottom - imageProperties.top);

                    image.Properties.Position.Set(left, top, width, height);

                    // The border follows PPAddImage: only a nonzero weight sets it, and the weight
                    // is not converted.
                    if (imageProperties.borderWeight != 0)
                    {
                        image.Properties.StrokeWeight = imageProperties.borderWeight;
                        image.Properties.StrokeColor = new HexColor(ColorTranslator.FromWin32((Int32)imageProperties.borderColor));
                    }

                    image.Properties.FileName = imageProperties.fileName;

                    // The image is serialized against the slide part returned by the presentation,
                    // and the result is added to the cell rather than inserted as a separate
                    // shape.
                    var slidePart = _configs[job].Presentation.GetSlidePart();
                    _configs[job].LastTableCell.AddImageToCell(image.TableSerialize(slidePart));

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< PPAddImageToCell");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }

        #endregion


        #region SaveTable

        /// <summary>
        /// Inserts a pending table into the presentation and clears the per-row cell records. It
        /// returns false when the job or table id is unknown; the table entry itself stays in
        /// Tables.
        /// </summary>
        public static Boolean PPSaveTable([MarshalAs(UnmanagedType.I4)] Int32 job, [MarshalAs(UnmanagedType.I4)] Int32 table)
        {
            var result = false;

            try
            {
                if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(table))
                {
                    _configs[job].ExportTraceListener
                                      .WriteLine(">>> SaveTable");

                    _configs[job].ExportTraceListener
                                      .WriteLine("TableID: " + table);

                    // The collected x edges are sorted in ascending order before the table is
                    // inserted.
                    _configs[job].CellCoordinates.Sort();

                    // The table goes to the presentation's current slide at save time, with all
                    // rows and cells added since PPAddTable.
                    _configs[job].Presentation.InsertTable(_configs[job].Tables[table]);
                    // Only Cells is cleared here; CellCoordinates keeps its edges for later tables
                    // of the same job.
                    _configs[job].Cells.Clear();

                    result = true;

                    _configs[job].ExportTraceListener
                                      .WriteLine("<<< SaveTable");
                }
            }
            catch (Exception ex)
            {
                LogExceptionDetails(ex, job);
                throw;
            }

            return result;
        }
        #endregion
    }
}
