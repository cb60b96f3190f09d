/*
 * Writes report output into a Word (.docx) document through the OpenXml SDK. The caller passes job
 * numbers, wide strings and pointers to marshalled property structures. A caller opens a job to
 * get its number, sets options, creates the document and its page properties, and then sends
 * shapes, text areas, images, RTF chunks and tables tagged with page numbers. It finishes by
 * flushing pages, saving and closing the job. Each job's state lives in its own WordExportConfig
 * in a static dictionary, and every public method that touches that state takes one shared lock,
 * so calls from any thread run one at a time. Failures are written to the job's trace listener in
 * debug mode, and most are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using evrilix.ListLabel.Export.Helper;
using evrilix.ListLabel.Export.Word.Properties;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word
{
    
    /// <summary>
    /// Holds only static state and static methods; callers never get an instance, and a job is
    /// known only by the integer that JobOpen writes back.
    /// </summary>
    public sealed class WordExport
    {
        /// <summary>
        /// Private and empty so the type cannot be instantiated; all work goes through the static
        /// members.
        /// </summary>
        private WordExport()
        {
        }

        // The key of the outer dictionary is the managed thread ID
        // The key of the inner dictionary is the report container element ID from ListLabel
        // The value of the inner dictionary is a unique identifier for a text box copy (first appears as original and afterwards as copy)
        public static Dictionary<string, int> TextBoxId
        {
            // Creates the inner dictionary the first time a managed thread asks for it and returns
            // the same instance on later calls, all under the shared lock. The returned dictionary
            // is then used outside the lock, and each thread only ever receives its own instance.
            // AddTable reads this property while already holding the lock; C# locks are re-entrant
            // for the owning thread, so the nested lock on the same object does not block.
            get
            {
                lock (_lockForConfigs)
                {
                    Dictionary<string, int> dictionary = null;

                    if (!_textBoxId.TryGetValue(Thread.CurrentThread.ManagedThreadId, out dictionary))
                    {
                        dictionary = new Dictionary<string, int>();

                        _textBoxId.Add(Thread.CurrentThread.ManagedThreadId, dictionary);
                    }

                    return dictionary;
                }
            }
        }

        /// <summary>
        /// Each read atomically increments the shared counter and returns the new value, so the
        /// first read gives 1 and no two reads get the same number while the counter stays
        /// positive. Once the counter passes int.MaxValue it wraps to a negative number, and
        /// Convert.ToUInt32 then throws OverflowException.
        /// </summary>
        public static uint UniqueID
        {
            get
            {
                return Convert.ToUInt32(Interlocked.Increment(ref _uniqueID));
            }
        }

        // Logs debug information (exception details) into the appropriate WordExport tracing file (using the job index)
        internal static void LogExceptionDetails(Exception ex, int job)
        {
            // Takes the same lock that its callers already hold; C# locks are re-entrant for the
            // owning thread, so calling this from the catch block of another entry point does not
            // deadlock. Nothing is written when the job number is unknown (for example -1 or a
            // closed job), or when the job was opened without debug mode.
            lock (_lockForConfigs)
            {
                if (_configs.ContainsKey(job))
                {
                    if (_configs[job].Debug)
                    {
                        // Writes the type and message of the exception and then of its direct
                        // inner exception only; deeper inner exceptions are not followed.
                        _configs[job].ExportTraceListener.WriteLine(String.Format(".NET: caught {0} ({1}).", ex.GetType().ToString(), ex.Message));
                        if (ex.InnerException != null)
                        {
                            _configs[job].ExportTraceListener.WriteLine(String.Format(".NET: inner Exception {0} ({1}).", ex.InnerException.GetType().ToString(), ex.InnerException.Message));
                        }

                        _configs[job].ExportTraceListener.WriteLine(".NET: Stack Trace:");
                        // The stack trace is split on newline characters so each frame becomes its
                        // own trace line; any carriage return stays at the end of its piece.
                        foreach (string trace in ex.StackTrace.Split('\n'))
                        {
                            _configs[job].ExportTraceListener.WriteLine(trace);
                        }
                    }
                }
            }
        }

        // Opens a Word job
        public static bool JobOpen([MarshalAs(UnmanagedType.Bool)] bool debugMode, IntPtr jobNumber)
        {
            // Job numbers come from a static counter that only ever grows, so they start at 1,
            // rise with every open and are never reused, even after JobClose. The new number is
            // written as a 32-bit integer to the caller's jobNumber address. On any exception, -1
            // is written there instead and false is returned. On success, LastPageNo starts at 1,
            // so the first element tagged page 1 does not trigger a page break in CheckPageNumber.
            lock (_lockForConfigs)
            {
                try
                {
                    _job = Interlocked.Increment(ref _job);

                    // The config is created with the debug flag, and that flag alone decides
                    // whether LogExceptionDetails writes anything for this job.
                    _configs.Add(_job, new WordExportConfig(debugMode));
                    if (_configs.ContainsKey(_job))
                    {
                        _configs[_job].ExportTraceListener.WriteLine("JobOpen SUCEEDED Word -> " + _job.ToString());
                    }

                    if (!_configs.ContainsKey(_job) || (_job <= 0))
                    {
                        _configs[_job].ExportTraceListener.WriteLine("JobOpen -> FAILED");
                    }

                    System.Runtime.InteropServices.Marshal.WriteInt32(jobNumber, _job);
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, _job);
                    System.Runtime.InteropServices.Marshal.WriteInt32(jobNumber, -1);

                    return false;
                }

                _configs[_job].LastPageNo = 1;

                return true;
            }
        }

        // Closes a Word job
        public static bool JobClose([MarshalAs(UnmanagedType.I4)] int job)
        {
            // An unknown job number is not an error here: nothing happens and true is returned.
            // For a known job the config is disposed and then removed, so most later calls with
            // this number skip their work. Only an exception from Dispose or from the trace write
            // gives false; it is logged while the config still exists.
            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && _configs[job] != null)
                    {
                        _configs[job].ExportTraceListener.WriteLine("JobClose" + job.ToString());

                        _configs[job].Dispose();
                        _configs[job].LastPageNo = 1;
                        // remove configurationObject
                        _configs.Remove(job);
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    return false;
                }

                //clean up
                GC.Collect();

                return true;
            }
        }

        // Set progress manager
        public static void SetProgressManager([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.IUnknown)] object progressManager)
        {
            // The COM object is cast to ILlProgressManager, and an object that does not implement
            // it raises InvalidCastException, which is logged and rethrown. When the cast gives a
            // non-null manager, a progress section is registered with it. SaveDocument later
            // reports completion on that section.
            lock (_lockForConfigs)
            {
                try
                {
                    _configs[job].ExportTraceListener.WriteLine(">> SetProgressManager");

                    if (_configs.ContainsKey(job))
                    {
                        _configs[job].ProgressManager = (ILlProgressManager)progressManager;
                        if (_configs[job].ProgressManager != null)
                        {
                            // The section size passed is 10. ProgressManagerId is passed by ref,
                            // so it must be a field of the config; the id the manager writes back
                            // is kept there.
                            _configs[job].ProgressManager.AddProgressSection(10, ref _configs[job].ProgressManagerId);
                        }
                    }

                    _configs[job].ExportTraceListener.WriteLine("<< SetProgressManager");
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }
        }

        // Sets the scaling factors for width and height
        public static bool SetScalingFactors([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.R8)] double widthFactor, [MarshalAs(UnmanagedType.R8)] double heightFactor)
        {
            // The factors are stored as percentages and used later by AddRow (rows without an
            // exact height) and by AddCell (every cell width). In both places a coordinate span is
            // divided by 100 and multiplied by the factor, so 100 keeps sizes as they are and 95
            // turns a span of 40000 into 38000. Returns false only for an unknown job; any
            // exception is logged and rethrown.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
                        _configs[job].ExportTraceListener.WriteLine(">>> SetScalingFactors");
                        _configs[job].ExportTraceListener.WriteLine("WidthFactor = " + widthFactor.ToString() + " | HeightFactor = " + heightFactor.ToString());

                        _configs[job].ScalingPercentageWidth = widthFactor;
                        _configs[job].ScalingPercentageHeight = heightFactor;
                        ret = true;

                        _configs[job].ExportTraceListener.WriteLine("<<< SetScalingFactors");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        // Adds page properties to a page
        public static bool AddPageProperties([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int orientation, [MarshalAs(UnmanagedType.I4)] int height, [MarshalAs(UnmanagedType.I4)] int width, [MarshalAs(UnmanagedType.I4)] int marginLeft, [MarshalAs(UnmanagedType.I4)] int marginBottom, [MarshalAs(UnmanagedType.I4)] int marginRight, [MarshalAs(UnmanagedType.I4)] int marginTop, [MarshalAs(UnmanagedType.I4)] int pageNo)
        {
            // Builds a WordPageProperties object from the integer arguments as given, with no unit
            // conversion here, and replaces the document's page properties with it. pageNo is only
            // written to the trace. The document must already exist through CreateDocument,
            // otherwise accessing it throws, and the exception is logged and rethrown.
            // SaveDocument reads the stored Orientation again for its own trace line.
            var ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> AddPageProperties");
                        _configs[job].ExportTraceListener.WriteLine("PageProperties for page -> " + pageNo.ToString());

                        WordPageProperties properties = new WordPageProperties();
                        properties.Orientation = orientation;
                        properties.Height = height;
                        properties.Width = width;
                        properties.MarginLeft = marginLeft;
                        properties.MarginBottom = marginBottom;
                        properties.MarginRight = marginRight;
                        properties.MarginTop = marginTop;

						_configs[job].Document.PageProperties = properties;
                        ret = true;

                        _configs[job].ExportTraceListener.WriteLine("Orientation for page -> " + properties.Orientation.ToString());
                        _configs[job].ExportTraceListener.WriteLine("<<< AddPageProperties");
                    }
                }
                catch (Exception ex)
                {
					LogExceptionDetails(ex, job);
					throw;
                }
            }

            return ret;
        }

        // Creates a new document for the given path
        public static bool CreateDocument([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.LPWStr)] string path)
        {
            // Unlike most entry points, this one never rethrows. An IOException from the
            // WordDocument constructor gives false after logging, and any other exception is
            // caught by the outer handler and also gives false.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && !String.IsNullOrEmpty(path))
                    {
                        _configs[job].ExportTraceListener.WriteLine("CreateDocument Path -> " + path);

                        try
                        {
                            // The job's Options are passed to the new document here, so SetOption
                            // calls made before this one are already in them. A second successful
                            // call replaces the document object held by the config.
                            _configs[job].Document = new WordDocument(path, _configs[job].Options);
                            _configs[job].ExportTraceListener.WriteLine("CreateDocument SUCCEEDED -> " + path + " Job -> " + job.ToString());
                            ret = true;
                        }
                        catch (IOException ex)
                        {
                            LogExceptionDetails(ex, job);
                            _configs[job].ExportTraceListener.WriteLine("CreateDocument FAILED -> " + path + " Job -> " + job.ToString());
                            ret = false;
                        }
                    }
                    else
                    {
                        // An empty path or a job number of 0 or less only produces a trace line.
                        // If the job is unknown, the config lookup throws KeyNotFoundException,
                        // and the outer catch turns that into a false result.
                        if (String.IsNullOrEmpty(path) || job <= 0)
                        {
                            _configs[job].ExportTraceListener.WriteLine("CreateDocument FAILED -> " + path + " Job -> " + job.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    return ret;
                }
            }

            return ret;
        }

        // Saves and close document
        public static bool SaveDocument([MarshalAs(UnmanagedType.I4)] int job)
        {
            // FinishDocument runs before SaveDocument, so whatever the document adds when
            // finishing is part of what gets written. Afterwards the progress section registered
            // by SetProgressManager is set to 100, if a manager was given. An unknown job returns
            // false, and any exception is logged and rethrown.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> SaveDocument");
                        _configs[job].ExportTraceListener.WriteLine(">>> Orientation: " + _configs[job].Document.PageProperties.Orientation.ToString());
                        _configs[job].Document.FinishDocument();
                        _configs[job].Document.SaveDocument();

                        if (_configs[job].ProgressManager != null)
                        {
                            _configs[job].ProgressManager.SetProgress(_configs[job].ProgressManagerId, 100, null);
                        }

                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<< SaveDocument");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }


        /// <summary>
        /// Called by the drawing methods while the lock is held, and reads _configs[job] without a
        /// check, so the job must exist. When the incoming page number is higher than the last one
        /// seen, the current page (if any) is closed and handed to the document, and a fresh
        /// WordPage starts. Equal or lower numbers keep appending to the current page. LastPageNo
        /// jumps straight to the new number, so an element tagged page 4 after page 2 inserts one
        /// break, not two.
        /// </summary>
        private static void CheckPageNumber(int job, uint pageNumber)
        {
            if (_configs[job].LastPageNo < pageNumber)
            {
                // add pagebreak
                if (_configs[job].CurrentWordPage != null)
                {
                    _configs[job].ExportTraceListener.WriteLine($"CheckPageNumber: Adding a page break (expected: {pageNumber}, is: {_configs[job].LastPageNo}");
                    // The break is appended before the page is handed to SaveCurrentPage, so it is
                    // part of the saved content.
                    _configs[job].CurrentWordPage.AppendPageBreak();
                    _configs[job].Document.SaveCurrentPage(_configs[job].CurrentWordPage);
                }

                _configs[job].CurrentWordPage = new WordPage();
                _configs[job].LastPageNo = pageNumber;
            }
        }

        // Saves the current page AND STARTS THE NEXT PAGE
        public static bool SavePage([MarshalAs(UnmanagedType.I4)] int job, uint nextPageNumber)
        {
            // Unlike CheckPageNumber, this flushes the current page unconditionally, with a break
            // appended first, and then starts a new WordPage. An unknown job gives false, and any
            // exception is logged and rethrown.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> SavePage");

                        if (_configs[job].CurrentWordPage != null)
                        {
                            _configs[job].CurrentWordPage.AppendPageBreak();                        
                            _configs[job].Document.SaveCurrentPage(_configs[job].CurrentWordPage);
                        }

                        _configs[job].CurrentWordPage = new WordPage();
                        // LastPageNo becomes nextPageNumber, so elements that later arrive tagged
                        // with that number land on the new page without another break. An element
                        // with a higher number still causes one through CheckPageNumber.
                        _configs[job].LastPageNo = nextPageNumber;

                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<<< SavePage");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        // Sets an option for the document
        public static bool SetOption([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.LPWStr)] string optionName, [MarshalAs(UnmanagedType.LPWStr)] string optionValue)
        {
            // A null or empty option name is ignored and gives false. Otherwise the value is
            // stored in the job's Options, which CreateDocument hands to the new document, so the
            // order of these calls matters.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && !String.IsNullOrEmpty(optionName))
                    {
                        _configs[job].ExportTraceListener.WriteLine($"SetOption({optionName},{optionValue})");

                        _configs[job].Options[optionName] = optionValue;

                        ret = true;
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        // Adds a rectangle to the current page
        public static bool AddRect([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            // Reads the rectangle's description from the caller's pointer, switches to the
            // element's page if needed, and appends a rectangle shape to the current page. An
            // unknown job gives false, and any exception is logged and rethrown.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> AddRect");

                        WordRect rect = new WordRect();

                        // Marshal.PtrToStructure copies the unmanaged block into a managed
                        // RectProperties, so the caller's memory layout must match that structure
                        // field for field.
                        RectProperties rectProperties = Marshal.PtrToStructure<RectProperties>(props);
                        _configs[job].ExportTraceListener.WriteLine("PageNumber: " + rectProperties.pageNo.ToString());
                        CheckPageNumber(job, rectProperties.pageNo);
                        // The raw pattern number is kept on the shape. Only 1 (solid, background
                        // colour) and 2 or 3 (both mapped to a horizontal gradient from background
                        // to foreground colour) set a fill; any other value leaves the fill unset.
                        rect.Properties.FillType = rectProperties.fillPattern;
                        _configs[job].ExportTraceListener.WriteLine(">>> FillType " + rectProperties.fillPattern.ToString());
                        switch (rectProperties.fillPattern)
                        {
                            case 1: //solid
                                rect.Properties.PropertyFill.FillType = FillTypeValues.Solid;
                                // Colours arrive as Win32 COLORREF integers;
                                // ColorTranslator.FromWin32 turns them into System.Drawing colours
                                // before they become hex colours.
                                rect.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                break;
                            case 2: // Vertical pattern
                            case 3: // Horizontal pattern
                                rect.Properties.PropertyFill.FillType = FillTypeValues.GradientHorizontal;
                                rect.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                rect.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((int)rectProperties.foregroundFillPatternColor));
                                break;
                            default:
                                break;
                        }

                        // Add border.

                        if (rectProperties.borderWeightLeft != 0)
                        {
                            // Only the left border's weight and colour are used for the whole
                            // outline, and only when that weight is nonzero. The weight is divided
                            // by 10 and multiplied by 360000, the OpenXml count of EMUs per
                            // centimetre. A weight of 5 gives 0.5 × 360000 = 180000.
                            rect.Properties.StrokeWeight = (((rectProperties.borderWeightLeft / 10.0F) * 360000F));
                            rect.Properties.StrokeColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.borderColorLeft));
                        }

                        // Position the rectangle.
                        double rectLeft = WordConverter.ConvertToEMUS(rectProperties.left);
                        double rectTop = WordConverter.ConvertToEMUS(rectProperties.top);
                        // Width and height are right minus left and bottom minus top before
                        // conversion to EMUs, so a rectangle from left 10000 to right 30000 passes
                        // 20000 to ConvertToEMUS.
                        double rectWidth = WordConverter.ConvertToEMUS((rectProperties.right - rectProperties.left));
                        double rectHeight = WordConverter.ConvertToEMUS((rectProperties.bottom - rectProperties.top));
                        _configs[job].ExportTraceListener.WriteLine(">>> rectLeft " + rectLeft.ToString());
                        _configs[job].ExportTraceListener.WriteLine(">>> rectTop " + rectTop.ToString());
                        rect.Properties.Position.Set(rectLeft, rectTop, rectWidth, rectHeight);

                        _configs[job].CurrentWordPage.AppendElement(rect.Properties, rect.Serialize());
                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<<< AddRect");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }
        
        // Adds a line to the current page
        public static bool AddLine([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            // Reads the line's description, switches pages if needed, and appends a line shape
            // whose bounding box and flip flag encode the direction. An unknown job gives false,
            // and any exception is logged and rethrown.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> Line");

                        LineProperties lineProperties = Marshal.PtrToStructure<LineProperties>(props);
                        CheckPageNumber(job, lineProperties.pageNo);
                        // The COLORREF is converted once, and its red, green and blue components
                        // are later set on the stroke colour.
                        var col = ColorTranslator.FromWin32((int)lineProperties.lineColor);
                        WordLine line = new WordLine();

                        double height = 0.0;
                        double top = 0.0;
                        double left = 0.0;
                        bool flipVertical = false;

                        // When bottom is less than top, the end point lies above the start point.
                        // The box is then normalised so that its top is the smaller coordinate and
                        // its height is positive, and the vertical flip keeps the direction.
                        // Example: top 5000 and bottom 2000 give height 3000, top 2000 and a flip.
                        if (lineProperties.bottom - lineProperties.top < 0)
                        {
                            height = ((lineProperties.bottom - lineProperties.top) * -1);
                            top = lineProperties.bottom;
                            left = lineProperties.left;
                            flipVertical = true;
                        }
                        else
                        {
                            height = (lineProperties.bottom - lineProperties.top);
                            top = lineProperties.top;
                            left = lineProperties.left;
                        }

                        // Width is right minus left as given; only the vertical direction is
                        // normalised.
                        line.Properties.Position.Set(
                            WordConverter.ConvertToEMUS(left),
                            WordConverter.ConvertToEMUS(top),
                            WordConverter.ConvertToEMUS(lineProperties.right - lineProperties.left),
                            WordConverter.ConvertToEMUS(height));


                        line.Properties.Position.VerticalFlip = flipVertical;
                        // The weight uses the same tenths-to-EMU scaling as AddRect, so a weight
                        // of 3 becomes about 108000.
                        line.Properties.StrokeColor.Set(col.R, col.G, col.B);
                        line.Properties.StrokeWeight = ((lineProperties.lineWeight / 10.0F) * 360000F);
                        line.Properties.LineType = lineProperties.lineType;
                        _configs[job].CurrentWordPage.AppendElement(line.Properties, line.Serialize());
                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<<< Line");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }

                return ret;
            }
        }

        // Adds an oval to the current page
        public static bool AddOval([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            // Same flow as AddRect: a page check, a bounding box from the four edges converted to
            // EMUs, an outline, and a fill chosen by pattern number. Unlike AddRect, the outline
            // colour and weight come from the line fields and are always set, so a weight of 0
            // gives a stroke weight of 0.
            var ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> Oval");

                        OvalProperties ovalProperties = Marshal.PtrToStructure<OvalProperties>(props);
                        CheckPageNumber(job, ovalProperties.pageNo);

                        var color = ColorTranslator.FromWin32((int)ovalProperties.lineColor);

                        WordOval currentOval = new WordOval();

                        currentOval.Properties.Position.Set(
                            WordConverter.ConvertToEMUS(ovalProperties.left),
                            WordConverter.ConvertToEMUS(ovalProperties.top),
                            WordConverter.ConvertToEMUS(ovalProperties.right - ovalProperties.left),
                            WordConverter.ConvertToEMUS(ovalProperties.bottom - ovalProperties.top));

                        currentOval.Properties.StrokeColor.Set(color.R, color.G, color.B);
                        currentOval.Properties.StrokeWeight = ((ovalProperties.lineWeight / 10.0F) * 360000F);

                        currentOval.Properties.FillType = ovalProperties.fillPattern;
                        switch (ovalProperties.fillPattern)
                        {
                            case 1: //solid
                                currentOval.Properties.PropertyFill.FillType = FillTypeValues.Solid;
                                currentOval.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)ovalProperties.backgroundFillPatternColor));
                                break;
                            case 2: // Vertical pattern
                            case 3: // Horizontal pattern
                                currentOval.Properties.PropertyFill.FillType = FillTypeValues.GradientHorizontal;
                                currentOval.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)ovalProperties.backgroundFillPatternColor));
                                currentOval.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((int)ovalProperties.foregroundFillPatternColor));
                                break;
                            default:
                                break;
                        }



                        _configs[job].CurrentWordPage.AppendElement(currentOval.Properties, currentOval.Serialize());
                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<<< Oval");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        // Creates a new text area and returns the id
        public static long AddTextArea([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            // Builds a text area but does not place it yet. It is parked in the job's TextAreas
            // under a new id, paragraphs are added through AddParagraphToTextArea with that id,
            // and only SaveTextArea appends it to the current page. The id comes from the job's
            // TextAreaCount, incremented once per call, so ids are not reused within a job.
            // Returns 0 for an unknown job.
            long id = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> TextArea");

                        RectProperties rectProperties = Marshal.PtrToStructure<RectProperties>(props);
                        // The page check happens at creation. The area is appended to whichever
                        // page is current at SaveTextArea time, so if elements with a higher page
                        // number arrive in between, it ends up on that later page.
                        CheckPageNumber(job, rectProperties.pageNo);

                        WordTextArea area = new WordTextArea();

                        area.Properties.Position.Set(
                            WordConverter.ConvertToEMUS(rectProperties.left),
                            WordConverter.ConvertToEMUS(rectProperties.top),
                            WordConverter.ConvertToEMUS((rectProperties.right - rectProperties.left)),
                            WordConverter.ConvertToEMUS((rectProperties.bottom - rectProperties.top)));

                         _configs[job].ExportTraceListener.WriteLine(area.Properties.Position.ToString());

                        var col = ColorTranslator.FromWin32((int)rectProperties.borderColorLeft);
                        area.Properties.StrokeColor.Set(col.R, col.G, col.B);
                        // The outline uses the left border only and is set even at weight 0, with
                        // the same tenths-to-EMU scaling as the shapes.
                        area.Properties.StrokeWeight = ((rectProperties.borderWeightLeft / 10.0F) * 360000F);

                        area.Properties.FillType = rectProperties.fillPattern;
                        switch (rectProperties.fillPattern)
                        {
                            case 1: //solid
                                area.Properties.PropertyFill.FillType = FillTypeValues.Solid;
                                area.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                break;
                            case 2: // Vertical pattern
                            case 3: // Horizontal pattern
                                area.Properties.PropertyFill.FillType = FillTypeValues.GradientHorizontal;
                                area.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                area.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((int)rectProperties.foregroundFillPatternColor));
                                break;
                            default:
                                break;
                        }

                        // The incremented count becomes both the dictionary key and the returned
                        // id. Adding a key that already exists would throw ArgumentException, and
                        // the ever-growing counter keeps keys distinct.
                        _configs[job].TextAreaCount = Interlocked.Increment(ref _configs[job].TextAreaCount);

                        _configs[job].TextAreas.Add(_configs[job].TextAreaCount, area);
                        id = _configs[job].TextAreaCount;

						_configs[job].ExportTraceListener.WriteLine("<<< TextArea");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return id;
        }

        // Adds a new paragraph to the text area
        public static bool AddParagraphToTextArea([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int textArea, IntPtr props)
        {
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    // The structure is read before the job and text area checks, so the pointer is
                    // dereferenced even when the call then does nothing and returns false.
                    ParagraphProperties paragraphProperties = Marshal.PtrToStructure<ParagraphProperties>(props);

                    if (_configs.ContainsKey(job) && _configs[job].TextAreas.ContainsKey(textArea))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> AddParagraphToTextArea");

                        // The content is split on newline characters, and each non-empty piece
                        // becomes its own paragraph with the same font settings. Empty pieces,
                        // such as the one after a trailing newline or between two newlines, are
                        // skipped. Example: A, newline, newline, B, newline gives paragraphs A and
                        // B only.
                        foreach (var rawContent in paragraphProperties.content.Split('\n'))
                        {
                            if (string.IsNullOrEmpty(rawContent) && rawContent != "dummy") continue;
                            // Create paragraph
                            WordTextParagraph paragraphNew = new WordTextParagraph();

                            _configs[job].ExportTraceListener.WriteLine("Content -> " + paragraphNew.Content);
                            paragraphNew.Content = WordConverter.RemoveInvalidXmlChars(rawContent);
                            _configs[job].ExportTraceListener.WriteLine("Content (Removed invalid xml chars) -> " + paragraphNew.Content);

                            // Special case for empty lines
                            if (rawContent == string.Empty || rawContent == " ")
                            {
                                // Reached for a piece that is a single space, since empty pieces
                                // were skipped above. Such a line gets an exact spacing of the
                                // font size minus the font's external leading, or the plain font
                                // size if that would be negative. A 10 pt font with 2 pt leading
                                // gives 8; with 12 pt leading it gives 10.
                                FontInformation fInfo = new FontInformation(paragraphProperties.fontName, (float)paragraphProperties.fontSize);
                                double lineSpacingWithFix = paragraphProperties.fontSize - fInfo.ExternalLeadingPoint;

                                _configs[job].ExportTraceListener.WriteLine("FontSize -> " + paragraphProperties.fontSize.ToString());
                                _configs[job].ExportTraceListener.WriteLine("ExternalLeading -> " + fInfo.ExternalLeadingPoint.ToString());

                                if (lineSpacingWithFix < 0)
                                {
                                    paragraphNew.SpacingBetweenLines = paragraphProperties.fontSize;
                                }
                                else
                                {
                                    paragraphNew.SpacingBetweenLines = lineSpacingWithFix;
                                }
                                paragraphNew.LineSpacingRuleExact = true;
                            }
                            else
                            {
                                // Ordinary lines use the exact spacing supplied with the
                                // structure, derived from the font size. The extra lineSpacingInPt
                                // is not added here, unlike in the cell methods.
                                paragraphNew.SpacingBetweenLines = paragraphProperties.lineSpacingInPtFromFontSize;
                                paragraphNew.LineSpacingRuleExact = true;
                            }

						    paragraphNew.PropertyFont.FontBold = paragraphProperties.fontBold;
                            paragraphNew.PropertyFont.FontColor = new HexColor(ColorTranslator.FromWin32((int)paragraphProperties.fontColor));
                            paragraphNew.PropertyFont.FontItalic = paragraphProperties.fontItalic;
                            paragraphNew.PropertyFont.FontName = paragraphProperties.fontName;
                            paragraphNew.PropertyFont.FontSize = paragraphProperties.fontSize;
                            paragraphNew.PropertyFont.FontStrikeout = paragraphProperties.fontStrikeout;
                            paragraphNew.PropertyFont.FontUnderline = paragraphProperties.fontUnderline;
                            paragraphNew.TextAlignment = paragraphProperties.horizontalAlignment;

                            // Paragraphs are added in the order of the pieces, so the text area
                            // keeps the original line order.
                            _configs[job].TextAreas[textArea].Properties.Paragraphs.AddParagraph(paragraphNew);
                        }

                        ret = true;

						_configs[job].ExportTraceListener.WriteLine("<<< AddParagraphToTextArea");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        // Saves the text area to the current page
        public static bool SaveTextArea([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int textArea)
        {
            // Appends the parked text area, with its serialized markup, to the current page and
            // removes it from TextAreas, so each id can be saved once. A second call or an unknown
            // id returns false without touching the page.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && _configs[job].TextAreas.ContainsKey(textArea))
                    {
                        _configs[job].ExportTraceListener.WriteLine(">>> SaveTextArea");
                        _configs[job].CurrentWordPage.AppendElement(_configs[job].TextAreas[textArea].Properties, _configs[job].TextAreas[textArea].Serialize());

                        _configs[job].TextAreas.Remove(textArea);

                        _configs[job].ExportTraceListener.WriteLine("Save -> OK");

                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<<< SaveTextArea");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        // Adds an image to the current page
        public static bool AddImage([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            // Images go through AppendPicture rather than AppendElement and receive the document's
            // main part along with the file name, so CreateDocument must have run first. The
            // optional border follows the same rule as AddRect: only a nonzero weight sets weight
            // and colour, scaled from tenths to EMUs.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> Image");

                        ImageProperties imageProperties = Marshal.PtrToStructure<ImageProperties>(props);
                        CheckPageNumber(job, imageProperties.pageNo);

                        WordImage image = new WordImage();

                        image.Properties.Position.Set(
                            WordConverter.ConvertToEMUS(imageProperties.left),
                            WordConverter.ConvertToEMUS(imageProperties.top),
                            WordConverter.ConvertToEMUS((imageProperties.right - imageProperties.left)),
                            WordConverter.ConvertToEMUS((imageProperties.bottom - imageProperties.top)));

                        _configs[job].ExportTraceListener.WriteLine(image.Properties.Position.ToString());

                        if (imageProperties.borderWeight != 0)
                        {
                            image.Properties.StrokeWeight = ((imageProperties.borderWeight / 10.0F) * 360000F);
                            image.Properties.StrokeColor = new HexColor(ColorTranslator.FromWin32((int)imageProperties.borderColor));
                        }

                        // The page number is also stored on the image itself, in addition to the
                        // page switch done by CheckPageNumber.
                        image.PageNumber = imageProperties.pageNo;
                        image.Properties.FileName = imageProperties.fileName;
                        image.Properties.MainDocumentPart = _configs[job].Document.GetDocumentPart();

                        _configs[job].CurrentWordPage.AppendPicture(image.Properties, image.Serialize());
                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<<< Image");
                    }

                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        // Creates a table

        public static long AddTable([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int linkMode, [MarshalAs(UnmanagedType.I4)] int floatingTableMode, [MarshalAs(UnmanagedType.LPWStr)] string reportContainerId, IntPtr props, IntPtr nOtherTableToSave)
        {
            // A table is built across several calls. AddTable creates it or links to an earlier
            // one and returns its id. SetGrid sets the column grid, AddRow and AddCell add
            // structure, the cell content methods fill the most recent cell, and SaveTable
            // serializes it. Table ids come from a per-job TableCount that grows with every
            // AddTable call, whether or not a new table is made.
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
                        _configs[job].ExportTraceListener.WriteLine(">>> AddTable");
                        // Only the edges, border, fill and page number are read from this
                        // structure here.
                        RectProperties rectProperties = Marshal.PtrToStructure<RectProperties>(props);
                        CheckPageNumber(job, rectProperties.pageNo);

                        WordTextArea textArea = new WordTextArea();
                        // The table is hosted in a text area in table mode, which carries the
                        // position, outline and fill.
                        textArea.IsTableMode = true;

                        // Our values are in 1/1000 mm, as ConvertToEMUS takes them
                        double w = (rectProperties.right - rectProperties.left);
                        double h = (rectProperties.bottom - rectProperties.top);

                        // Resizing problems: WORD -> LL calculates our w value wrong,
                        // hence we add 1% of this value
                        // This must be save for negative and positive w values
                        w = (w / 100.0F) * 101.0F;
                        // Example: a width of 100000 becomes 101000 and -100000 becomes -101000,
                        // since the scaling is a plain multiplication.
                        h = (h / 100.0F) * 101.0F;

                        // Position the rectangle.
                        textArea.Properties.Position.Set(
                            WordConverter.ConvertToEMUS(rectProperties.left),
                            WordConverter.ConvertToEMUS(rectProperties.top),
                            WordConverter.ConvertToEMUS(w),
                            WordConverter.ConvertToEMUS(h));

                        _configs[job].ExportTraceListener.WriteLine(textArea.Properties.Position.ToString());

                        var col = ColorTranslator.FromWin32((int)rectProperties.borderColorLeft);
                        textArea.Properties.StrokeColor.Set(col.R, col.G, col.B);
                        // Here the left border weight is stored as given, without the
                        // tenths-to-EMU scaling that the shapes and text areas use.
                        textArea.Properties.StrokeWeight = rectProperties.borderWeightLeft;

                        textArea.Properties.FillType = rectProperties.fillPattern;
                        switch (rectProperties.fillPattern)
                        {
                            case 1: //solid
                                textArea.Properties.PropertyFill.FillType = FillTypeValues.Solid;
                                textArea.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                break;
                            case 2: // Vertical pattern
                            case 3: // Horizontal pattern
                                textArea.Properties.PropertyFill.FillType = FillTypeValues.GradientHorizontal;
                                textArea.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                textArea.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((int)rectProperties.foregroundFillPatternColor));
                                break;
                            default:
                                break;
                        }

                        // Only the value 1 turns floating table mode on; any other value,
                        // including 2 or -1, counts as off.
                        textArea.Properties.FloatingTableMode = (floatingTableMode == 1);
                        _configs[job].ExportTraceListener.WriteLine("FloatingTableMode -> " + textArea.Properties.FloatingTableMode.ToString());

                        _configs[job].TableCount = Interlocked.Increment(ref _configs[job].TableCount);
                        _configs[job].ExportTraceListener.WriteLine("TableCount -> " + _configs[job].TableCount.ToString());
                        _configs[job].ExportTraceListener.WriteLine("LinkMode -> " + linkMode.ToString());
                        // The incoming linkMode is overwritten. It becomes 1 whenever this report
                        // container id has already produced a table in this job, and 0 otherwise,
                        // so the caller's value only appears in the trace line above.
                        if (_configs[job].LastTableIds.ContainsKey(reportContainerId))
                        {
                            linkMode = 1;
                        }
                        else
                        {
                            linkMode = 0;
                        }

                        int tableId = 0;
                         _configs[job].ExportTraceListener.WriteLine("reportContainerId -> " + reportContainerId.ToString());
                        WordTable table = new WordTable();

                        // A new table is created when the container is new or floating mode is
                        // off. If floating mode is off and the container is already known, the new
                        // table gets the new TableCount id, but LastTableIds keeps pointing at the
                        // container's first table.
                        if (linkMode == 0 || floatingTableMode == 0) 
                        {
                             _configs[job].ExportTraceListener.WriteLine("Create New Table");
                            // If there is no linking container, simply save this textbox
                            table.ReportContainerId = reportContainerId;
                            table.ParentTextArea = textArea;
                            textArea.Properties.ReportContainerId = reportContainerId;

                            tableId = _configs[job].TableCount;
                            textArea.TableID = tableId;

                            if (!_configs[job].LastTableIds.ContainsKey(reportContainerId))
                            {
                                _configs[job].LastTableIds.Add(reportContainerId, tableId);
                            }
                            // Sequence numbers for linked boxes start at 0 per table, so the first
                            // linked box gets 1.
                            if (!_configs[job].LastSequenceID.ContainsKey(tableId))
                            {
                                _configs[job].LastSequenceID.Add(tableId, 0);
                            }
                            // TextBoxId is the calling thread's own dictionary, so this
                            // registration is visible only on that thread.
                            if (!TextBoxId.ContainsKey(reportContainerId))
                            {
                                TextBoxId.Add(reportContainerId, 0);
                            }

                            // Only a newly created table is stored in Tables. Its hosting text box
                            // is appended to the current page right away, before any rows or cells
                            // exist.
                            _configs[job].Tables.Add(_configs[job].TableCount, table);
                            _configs[job].CurrentWordPage.AppendElement(table.ParentTextArea.Properties, table.SerializeTextBox());
                        }
                        else
                        {
                            _configs[job].ExportTraceListener.WriteLine("Add to existing Table -> Floating Table Mode");
                            // Linked case: no new WordTable is stored. The text area becomes a
                            // continuation box of the container's recorded table and takes that
                            // table's next sequence number; for example, the third linked box of
                            // table 4 gets sequence 3.
                            textArea.LinkedTextBox = true;

                            tableId = _configs[job].LastTableIds[reportContainerId];
                            _configs[job].ExportTraceListener.WriteLine("ParentLinkTextBox -> " + tableId.ToString());
                            textArea.ParentLinkTextBox = tableId;

                            var sequenceId = _configs[job].LastSequenceID[tableId];
                            sequenceId++;
                            _configs[job].ExportTraceListener.WriteLine("LinkTextBoxSequence -> " + sequenceId.ToString());

                            textArea.LinkTextBoxSequence = sequenceId;
                            _configs[job].LastSequenceID[tableId] = sequenceId;

                            _configs[job].ExportTraceListener.WriteLine("TableID -> " + tableId.ToString());
                            // The linked table id is written as a 32-bit integer to the caller's
                            // nOtherTableToSave address; this address is written only in this
                            // branch.
                            System.Runtime.InteropServices.Marshal.WriteInt32(nOtherTableToSave, tableId);

                            _configs[job].CurrentWordPage.AppendElement(textArea.Properties, textArea.Serialize());
                        }

                        // For a new table this is the new TableCount. For a linked box it is the
                        // earlier table's id, so follow-up row and cell calls go to that table.
                        returnValue = tableId;


                         _configs[job].ExportTraceListener.WriteLine("TableId -> " + tableId.ToString());
						_configs[job].ExportTraceListener.WriteLine("<<< AddTable");
                    }
                }
                catch (Exception exception)
                {
                    LogExceptionDetails(exception, job);
                    throw;
                }
            }

            return returnValue;
        }

        // Adds a row to a given table
        public static long AddRow([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int tableId, [MarshalAs(UnmanagedType.Bool)] bool useExactHeight, IntPtr props)
        {
            // Adds a row to the given table and sets its height rule and height. Always returns 0,
            // and an unknown job or table id does nothing. AddCell later addresses the row at
            // CurrentRow - 1 of the table, so a row must be added before its cells.
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(tableId)) 
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> Row");

                        RectProperties rectProperties = Marshal.PtrToStructure<RectProperties>(props);
                        // The table's AddRow returns the new row object. Its height rule is exact
                        // or at-least depending on useExactHeight.
                        var row = _configs[job].Tables[tableId].AddRow();
                        row.HeightRuleValues = (useExactHeight == true ? HeightRuleValues.Exact : HeightRuleValues.AtLeast);

                        double h;

                        // Exact rows use the raw span, while at-least rows are scaled by the
                        // height percentage from SetScalingFactors. The span is then divided by
                        // 1000, which the trace labels millimetres. Example: top 5000 and bottom
                        // 15000 at 95 percent give 9500 and a height of 9.5; the same row with an
                        // exact height gives 10.
                        if (useExactHeight)
                        {
                            h = (rectProperties.bottom - rectProperties.top);
                        }
                        else
                        {
                            h = ((rectProperties.bottom / 100.0F) * _configs[job].ScalingPercentageHeight) - ((rectProperties.top / 100.0F) * _configs[job].ScalingPercentageHeight);
                        }
                        row.RowHeight = (h / 1000);

                        _configs[job].ExportTraceListener.WriteLine("Row height exact (mm): " + (h / 1000).ToString());
                        _configs[job].ExportTraceListener.WriteLine("Row height rounded (mm): " + row.RowHeight.ToString());

                        // Clearing both flags lets the first qualifying cell of this new row take
                        // margins and border width off the row height once, in AddCell.
                        _configs[job].MarginSubtracted = false;
                        _configs[job].BorderSubtracted = false;
                        _configs[job].ExportTraceListener.WriteLine("<<< Row");
                    }
                }
                catch (Exception exception)
                {
                    LogExceptionDetails(exception, job);
                    throw;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Maps the incoming border type to an OpenXml border style: only 2 gives a single line,
        /// and every other value, including 0 and negatives, gives no border.
        /// </summary>
        private static BorderValues GetBorderValues(int borderType)
        {
            switch (borderType)
            {
                case 2:
                    return BorderValues.Single;
                default:
                    return BorderValues.None;
            }
        }

        // Adds a cell to a given table
        public static long AddCell([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int tableId, IntPtr props)
        {
            // Adds a cell to the row at CurrentRow - 1 of the table and keeps it as the job's
            // LastTableCell. Every later cell content call writes into that cell until the next
            // AddCell. At least one AddRow must have run for this table; with CurrentRow at 0 the
            // index is -1 and the row lookup throws, which is logged and rethrown. Always returns
            // 0.
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(tableId))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> Cell");
						_configs[job].ExportTraceListener.WriteLine(">>> TableID: " + tableId.ToString());

                        RectProperties rectProperties = Marshal.PtrToStructure<RectProperties>(props);

                        _configs[job].ExportTraceListener.WriteLine("Left: " + rectProperties.left.ToString());
                        _configs[job].ExportTraceListener.WriteLine("Right: " + rectProperties.right.ToString());

                        WordTable table = _configs[job].Tables[tableId];
                        _configs[job].LastTableCell = table.Rows[(int)(table.CurrentRow - 1)].AddCell();

                        // Width is the horizontal span scaled by the width percentage and divided
                        // by 1000. Left 0 and right 40000 give 40 at 100 percent and 38 at 95
                        // percent.
                        double w = ((rectProperties.right / 100.0F) * _configs[job].ScalingPercentageWidth) - ((rectProperties.left / 100.0F) * _configs[job].ScalingPercentageWidth);

                        _configs[job].LastTableCell.CellWidth.CellWidth = (w / 1000);
                        _configs[job].ExportTraceListener.WriteLine("Cell width (mm): " + (w / 1000).ToString());

                        _configs[job].ExportTraceListener.WriteLine("GridSpan: " + rectProperties.gridSpan.ToString());

                        _configs[job].ExportTraceListener.WriteLine("RowSpan: " + rectProperties.rowSpan.ToString());

                        // Set the cell borders
                        _configs[job].LastTableCell.CellBorders.BorderBottom.Color = new HexColor(ColorTranslator.FromWin32((int)rectProperties.borderColorBottom));
                        _configs[job].LastTableCell.CellBorders.BorderBottom.Type = GetBorderValues(rectProperties.borderTypeBottom);
                        // Border weights are cast to unsigned integers and stored as border sizes.
                        // OpenXml counts border sizes in eighths of a point, which is why later
                        // steps divide them by 8.
                        _configs[job].LastTableCell.CellBorders.BorderBottom.Size = (UInt32)rectProperties.borderWeightBottom;

                        _configs[job].LastTableCell.CellBorders.BorderLeft.Color = new HexColor(ColorTranslator.FromWin32((int)rectProperties.borderColorLeft));
                        _configs[job].LastTableCell.CellBorders.BorderLeft.Type = GetBorderValues(rectProperties.borderTypeLeft);
                        _configs[job].LastTableCell.CellBorders.BorderLeft.Size = (UInt32)rectProperties.borderWeightLeft;

                        _configs[job].LastTableCell.CellBorders.BorderRight.Color = new HexColor(ColorTranslator.FromWin32((int)rectProperties.borderColorRight));
                        _configs[job].LastTableCell.CellBorders.BorderRight.Type = GetBorderValues(rectProperties.borderTypeRight);
                        _configs[job].LastTableCell.CellBorders.BorderRight.Size = (UInt32)rectProperties.borderWeightRight;

                        _configs[job].LastTableCell.CellBorders.BorderTop.Color = new HexColor(ColorTranslator.FromWin32((int)rectProperties.borderColorTop));
                        _configs[job].LastTableCell.CellBorders.BorderTop.Type = GetBorderValues(rectProperties.borderTypeTop);
                        _configs[job].LastTableCell.CellBorders.BorderTop.Size = (UInt32)rectProperties.borderWeightTop;

                        // Only left and right sizes above zero count. A size of 12 is 12 / 8 = 1.5
                        // pt, which PointToMM converts before it is taken off the cell width.
                        if (_configs[job].LastTableCell.CellBorders.AnyXBorderSet()) // Is there a XBorder?
                        {
                            // Subtract the width of the borders from the calculated cell width, so that the same table fits:
                            // Left border
                            if (_configs[job].LastTableCell.CellBorders.BorderLeft.Size > 0) // Either calculate borderwidth by property for border size or pt->mm
                            {
                                _configs[job].LastTableCell.CellWidth.CellWidth -= UnitConverter.PointToMM(_configs[job].LastTableCell.CellBorders.BorderLeft.Size / 8.0);
                            }

                            // Right border
                            if (_configs[job].LastTableCell.CellBorders.BorderRight.Size > 0) // Either calculate borderwidth by property for border size or pt->mm
                            {
                                _configs[job].LastTableCell.CellWidth.CellWidth -= UnitConverter.PointToMM(_configs[job].LastTableCell.CellBorders.BorderRight.Size / 8.0);
                            }
                        }

                        
                        // Left and right margins are copied as given; top and bottom margins are
                        // decided by the per-row margin rule below.
                        _configs[job].LastTableCell.CellMargin.MarginLeft = rectProperties.marginLeft;
                        _configs[job].LastTableCell.CellMargin.MarginRight = rectProperties.marginRight;

                        if (rectProperties.marginTop == 0.0F)
                        {
                            _configs[job].LastTableCell.CellMargin.MarginTop = 0.0F;
                        }
                        else
                        {
                            _configs[job].LastTableCell.CellMargin.MarginTop = rectProperties.marginTop;
                        }

                        _configs[job].LastTableCell.CellMargin.MarginBottom = rectProperties.marginBottom;
                        

                        if ((rectProperties.marginLeft > 0.0F) || (rectProperties.marginRight > 0.0F))
                        {
                            // margins set inside LL can cause problems with the size
                            // of the word table.
                            _configs[job].ExportTraceListener.WriteLine("Margin Left or Right found -> Current Cell Width: " + _configs[job].LastTableCell.CellWidth.CellWidth.ToString());
                            _configs[job].ExportTraceListener.WriteLine("Margin Left or Right found -> After Cell Width: " + _configs[job].LastTableCell.CellWidth.CellWidth.ToString());
                        }

                        _configs[job].LastTableCell.CellMargin.MarginLeft = rectProperties.marginLeft;
                        _configs[job].LastTableCell.CellMargin.MarginRight = rectProperties.marginRight;

                        // fix for 38925
                        if (!_configs[job].MarginSubtracted &&
                            ((_configs[job].LastTableCell.CellMargin.MarginTop > 0.0F) || (_configs[job].LastTableCell.CellMargin.MarginBottom > 0.0F) ||
                             (_configs[job].LastTableCell.CellMargin.MarginLeft > 0.0F) || (_configs[job].LastTableCell.CellMargin.MarginRight > 0.0F)))
                        {
                            // Only the first cell in a row that has any margin reaches this step.
                            // Its top plus bottom margin is taken off the row height once, and
                            // MarginSubtracted then blocks this for the rest of the row. Example:
                            // a row height of 9.5 with top and bottom margins of 0.5 each becomes
                            // 8.5.
                            double allMargins = _configs[job].LastTableCell.CellMargin.MarginTop + _configs[job].LastTableCell.CellMargin.MarginBottom;
                            table.Rows[(int)(table.CurrentRow - 1)].RowHeight = table.Rows[(int)(table.CurrentRow - 1)].RowHeight - allMargins;

                            // run the setter method again to calcluate the UInt value
                            table.Rows[(int)(table.CurrentRow - 1)].RowHeight = table.Rows[(int)(table.CurrentRow - 1)].RowHeight;
                            _configs[job].MarginSubtracted = true;
                        }
                        else
                        {
                            // Every other cell, including later cells of the same row that have
                            // margins, ends with top and bottom margins of 0; left and right
                            // margins stay as set.
                            _configs[job].LastTableCell.CellMargin.MarginTop = 0;
                            _configs[job].LastTableCell.CellMargin.MarginBottom = 0;
                        }

                        // fix the height of the row when borders must be applied.
                        if (!_configs[job].BorderSubtracted && (_configs[job].LastTableCell.CellBorders.AnyYBorderSet()))
                        {
							// The thickest top or bottom border of the first cell in the row that
							// has one is converted from eighths of a point to millimetres and
							// taken off the row height once per row. A size of 16 means 2 pt.
							_configs[job].ExportTraceListener.WriteLine("BorderTop: " + _configs[job].LastTableCell.CellBorders.BorderTop.Size.ToString());
							_configs[job].ExportTraceListener.WriteLine("BorderBottom: " + _configs[job].LastTableCell.CellBorders.BorderBottom.Size.ToString());
							_configs[job].ExportTraceListener.WriteLine("GetHighestBorder: " + _configs[job].LastTableCell.CellBorders.GetHighestYBorder().ToString());
							_configs[job].ExportTraceListener.WriteLine("Before: " + table.Rows[(int)(table.CurrentRow - 1)].RowHeight.ToString());
							_configs[job].ExportTraceListener.WriteLine("GetHighestBorder / 8: " + (_configs[job].LastTableCell.CellBorders.GetHighestYBorder() / 8.0).ToString());
							_configs[job].ExportTraceListener.WriteLine("BorderSize: " + (UnitConverter.PointToMM(_configs[job].LastTableCell.CellBorders.GetHighestYBorder() / 8.0)).ToString());

                            // Größe des Borders in mm umrechnen:
                            // Borderwidth (in pt) / 8 = borderwidth (pt)

                            table.Rows[(int)(table.CurrentRow - 1)].RowHeight -= UnitConverter.PointToMM(_configs[job].LastTableCell.CellBorders.GetHighestYBorder() / 8.0);

							_configs[job].ExportTraceListener.WriteLine("After: " + table.Rows[(int)(table.CurrentRow - 1)].RowHeight.ToString());

                            _configs[job].BorderSubtracted = true;
                        }



                        // A cell background colour is set only for fill pattern 17 with a nonzero
                        // colour value; other patterns leave the cell without shading.
                        if ((rectProperties.fillPattern == 17) && (rectProperties.backgroundFillPatternColor != 0))
                        {
                            _configs[job].LastTableCell.CellColor.Color = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                        }

                        // Grid and rows span
                        _configs[job].LastTableCell.GridSpan = rectProperties.gridSpan;
                        _configs[job].ExportTraceListener.WriteLine("rectProperties.rowSpan: " + rectProperties.rowSpan.ToString());
                        // A positive row span starts a vertical merge; otherwise a set
                        // verticalMerge flag continues the merge from the cell above. With
                        // neither, the merge state stays at its default. horizontalMerge is only
                        // traced, and the horizontal extent comes from GridSpan.
                        if (rectProperties.rowSpan > 0)
                        {
                            _configs[job].LastTableCell.VerticalMerge = WordTableCell.MergeState.Start;
                        }
                        else if (rectProperties.verticalMerge)
                        {
                            _configs[job].LastTableCell.VerticalMerge = WordTableCell.MergeState.Continue;
                        }
                        _configs[job].ExportTraceListener.WriteLine("Horizontal Merge: " + rectProperties.horizontalMerge.ToString());
                        _configs[job].ExportTraceListener.WriteLine("Vertical Merge: " + rectProperties.verticalMerge.ToString());


                        // Add the cell to our cell collection
                        if (_configs[job].Cells.ContainsKey(table.CurrentRow))
                        {
                            // Cells groups the cells by row number, each cell mapped to its left
                            // and right edge in Word coordinates. SaveTable clears it, so it only
                            // covers the table being built.
                            _configs[job].Cells[table.CurrentRow].Add(_configs[job].LastTableCell, new KeyValuePair<double, double>(WordConverter.ConvertToWordCoordinates(rectProperties.left), WordConverter.ConvertToWordCoordinates(rectProperties.right)));
                        }
                        else
                        {
                            var cellDictionary = new Dictionary<WordTableCell, KeyValuePair<double, double>>();

                            cellDictionary.Add(_configs[job].LastTableCell, new KeyValuePair<double, double>(WordConverter.ConvertToWordCoordinates(rectProperties.left), WordConverter.ConvertToWordCoordinates(rectProperties.right)));
                            _configs[job].Cells.Add(table.CurrentRow, cellDictionary);
                        }

                        // Add left and right coordinates for future calculations
                        if (!_configs[job].CellCoordinates.Contains(WordConverter.ConvertToWordCoordinates(rectProperties.left)))
                        {
                            // Each distinct edge is collected once. The comparison is exact, so
                            // edges that differ only by rounding are kept separately. SaveTable
                            // sorts this list before serializing.
                            _configs[job].CellCoordinates.Add(WordConverter.ConvertToWordCoordinates(rectProperties.left));
                        }
                        if (!_configs[job].CellCoordinates.Contains(WordConverter.ConvertToWordCoordinates(rectProperties.right)))
                        {
                            _configs[job].CellCoordinates.Add(WordConverter.ConvertToWordCoordinates(rectProperties.right));
                        }

						_configs[job].ExportTraceListener.WriteLine("<<< Cell");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Replaces the table's column grid with arraySize doubles copied from unmanaged memory,
        /// unless IsSameGridList reports the incoming list as equal to the current one; in that
        /// case the grid is left as it is. An unknown job or table does nothing, and any exception
        /// is logged and rethrown.
        /// </summary>
        public static void SetGrid([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int tableID, [MarshalAs(UnmanagedType.I4)] int arraySize, IntPtr props)
        {

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(tableID))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> SetGrid");

                        // unmanaged memory to managed array
                        double[] managedProps = new double[arraySize];
                        // Marshal.Copy reads exactly arraySize doubles from the pointer; an
                        // arraySize of 0 gives an empty list, which is then compared and possibly
                        // stored as an empty grid.
                        Marshal.Copy(props, managedProps, 0, arraySize);
                        // List because LINQ allows remove / add again
                        List<double> managedList = managedProps.ToList();

                        WordTable table = _configs[job].Tables[tableID];
                        if (!table.IsSameGridList(managedList))
                        {
                            table.ClearGridList();
                            // values are given in 1/1000 mm
                            int arraylength = managedList.Count;
                            for (int i = 0; i < arraylength; i++)
                            {
                                _configs[job].ExportTraceListener.WriteLine("Before Value: " + managedList[i].ToString());
                                // Each value comes in thousandths of a millimetre and is divided
                                // by 1000 before MillimeterToDxa, so 25400 becomes 25.4 mm first.
                                managedList[i] = (UnitConverter.MillimeterToDxa(managedList[i] / 1000));
                                _configs[job].ExportTraceListener.WriteLine("After Value: " + managedList[i].ToString());

                            }
                            table.SetGridList(managedList);
                        }

						_configs[job].ExportTraceListener.WriteLine("<<< SetGrid");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }
        }

        /// <summary>
        /// Queues one line of cell text with its scaling factor in the job's CellLineProperties.
        /// Nothing reaches the document until WriteLineProperties turns the queue into paragraphs
        /// of the last cell and clears it. Always returns 0. A null text makes the trace call
        /// throw, which is logged and rethrown.
        /// </summary>
        public static long AddLineProperty([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.LPWStr)] string text, [MarshalAs(UnmanagedType.R8)] double scalingFactor)
        {
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> AddLinePropertiesToCell");
                        _configs[job].ExportTraceListener.WriteLine(">>> text: " + text.ToString() + "Scaling Factor: " + scalingFactor.ToString());

                        _configs[job].CellLineProperties.Add(new KeyValuePair<string, double>(text, scalingFactor));
						_configs[job].ExportTraceListener.WriteLine("<<< AddLinePropertiesToCell");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return returnValue;

        }

        /// <summary>
        /// Turns every line queued by AddLineProperty into a paragraph of the job's last table
        /// cell, in queue order. All of them take the font, colour and alignment of the one
        /// ParagraphProperties structure given here, and that structure's own content is only
        /// traced. The queue is cleared afterwards, so each line is written once; an empty queue
        /// adds no paragraphs. Always returns 0.
        /// </summary>
        public static long WriteLineProperties([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
                        ParagraphProperties paragraphProperties = Marshal.PtrToStructure<ParagraphProperties>(props);

                        WordPropertyParagraphs paragraphs = new WordPropertyParagraphs();

                        // Line spacing is the spacing derived from the font size plus any positive
                        // extra spacing: 12 and 3 give 15, while 12 with an extra of 0 or a
                        // negative extra gives 12.
                        if (paragraphProperties.lineSpacingInPt > 0)
                        {
                            paragraphs.LineSpacingInPoints = paragraphProperties.lineSpacingInPtFromFontSize + paragraphProperties.lineSpacingInPt;
                        }
                        else
                        {
                            paragraphs.LineSpacingInPoints = paragraphProperties.lineSpacingInPtFromFontSize;
                        }

                        paragraphs.UseAutoModeForLineSpacing = paragraphProperties.autoModeForLineSpacing;

                        _configs[job].ExportTraceListener.WriteLine("Content: " + paragraphProperties.content);
                        _configs[job].ExportTraceListener.WriteLine("LineSpacing: " + paragraphs.LineSpacingInPoints.ToString());


                        foreach (KeyValuePair<string, double> item in _configs[job].CellLineProperties)
                        {
                            WordTextParagraph paragraphProperty = new WordTextParagraph();
                            paragraphProperty.Content = item.Key;
                            paragraphProperty.PropertyFont.FontBold = paragraphProperties.fontBold;
                            paragraphProperty.PropertyFont.FontColor = new HexColor(ColorTranslator.FromWin32((int)paragraphProperties.fontColor));
                            paragraphProperty.PropertyFont.FontItalic = paragraphProperties.fontItalic;
                            paragraphProperty.PropertyFont.FontName = paragraphProperties.fontName;
                            paragraphProperty.PropertyFont.FontSize = paragraphProperties.fontSize;
                            paragraphProperty.PropertyFont.FontStrikeout = paragraphProperties.fontStrikeout;
                            paragraphProperty.PropertyFont.FontUnderline = paragraphProperties.fontUnderline;
                            paragraphProperty.TextAlignment = paragraphProperties.horizontalAlignment;

                            // A nonzero factor sets both the paragraph spacing and the font
                            // character spacing to RoundToCeiling of the factor plus 0.1, so 2.3
                            // is passed as 2.4. A factor of 0 leaves both at their defaults.
                            if (item.Value != 0.0)
                            {
                                _configs[job].ExportTraceListener.WriteLine("Scaling Factor: " + item.Value.ToString());
                                _configs[job].ExportTraceListener.WriteLine("unitconverter.RoundValue: " + UnitConverter.RoundToCeiling(item.Value).ToString());
                                paragraphProperty.Spacing = UnitConverter.RoundToCeiling(item.Value + 0.1);
                                paragraphProperty.PropertyFont.Spacing = UnitConverter.RoundToCeiling(item.Value + 0.1); // better scaling when we increase the size
                            }

                            // Vertical alignment and rotation belong to the cell, not the
                            // paragraph, so they are applied to LastTableCell on every pass with
                            // the same values. A value of -1, or any value other than 0, 1 and 2,
                            // leaves the cell alignment unchanged.
                            if (paragraphProperties.verticalAlignment != -1)
                            {
                                switch (paragraphProperties.verticalAlignment)
                                {
                                    case 0:
                                        _configs[job].LastTableCell.VerticalAlignment.AlignmentValue = WordPropertyCellVerticalAlignment.AlignmentValues.Top;
                                        break;
                                    case 1:
                                        _configs[job].LastTableCell.VerticalAlignment.AlignmentValue = WordPropertyCellVerticalAlignment.AlignmentValues.Center;
                                        break;
                                    case 2:
                                        _configs[job].LastTableCell.VerticalAlignment.AlignmentValue = WordPropertyCellVerticalAlignment.AlignmentValues.Bottom;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Only a rotation of exactly 90 switches the cell's text direction to
                            // bottom-to-top; other angles are ignored.
                            if (paragraphProperties.rotation == 90)
                            {
                                _configs[job].ExportTraceListener.WriteLine("Rotation -> 90");
                                _configs[job].LastTableCell.TableCellProperties.TextDirection = new TextDirection() { Val = TextDirectionValues.BottomToTopLeftToRight };
                            }

                            paragraphs.AddParagraph(paragraphProperty);
                        }

                        // The paragraphs are serialized as a group, and each resulting element is
                        // handed to the last cell in order.
                        foreach (var item in paragraphs.TableSerializeParagraph())
                        {
                            _configs[job].LastTableCell.AddObjectToCell(item);
                        }
                        _configs[job].CellLineProperties.Clear();
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return returnValue;
        }


        // Adds text to the last cell
        public static long AddTextToCell([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            // Splits the structure's content on newline characters and writes one paragraph per
            // piece into the job's last table cell, all with the structure's font settings. Unlike
            // AddParagraphToTextArea, empty pieces in the middle become empty paragraphs, and only
            // an empty last piece is dropped. For example, A, newline, newline, B, newline gives
            // A, an empty paragraph and B. Always returns 0.
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> AddTextToCell");
                        ParagraphProperties paragraphProperties = Marshal.PtrToStructure<ParagraphProperties>(props);

                        WordPropertyParagraphs paragraphs = new WordPropertyParagraphs();

                        if (paragraphProperties.lineSpacingInPt > 0)
                        {
                            paragraphs.LineSpacingInPoints = paragraphProperties.lineSpacingInPtFromFontSize + paragraphProperties.lineSpacingInPt;
                        }
                        else
                        {
                            paragraphs.LineSpacingInPoints = paragraphProperties.lineSpacingInPtFromFontSize;
                        }

                        paragraphs.UseAutoModeForLineSpacing = paragraphProperties.autoModeForLineSpacing;

                        _configs[job].ExportTraceListener.WriteLine("Content: " + paragraphProperties.content);
                        _configs[job].ExportTraceListener.WriteLine("LineSpacing: " + paragraphs.LineSpacingInPoints.ToString());

                        string[] strings = paragraphProperties.content.Split('\n');
						_configs[job].ExportTraceListener.WriteLine("Length: " + strings.Length.ToString());

                        for (int i = 0; i < strings.Length; i++)
                        {
                            string content = strings[i];
							_configs[job].ExportTraceListener.WriteLine("i: " + i.ToString());
                            _configs[job].ExportTraceListener.WriteLine("Content -> " + content);
                            if ((i == (strings.Length - 1)) && string.IsNullOrEmpty(content))
                            {
                                break;
                            }

                            WordTextParagraph paragraphProperty = new WordTextParagraph();
                            // A piece that is exactly the word dummy is written as an empty
                            // paragraph, so the cell gets a paragraph with no visible text.
                            paragraphProperty.Content = WordConverter.RemoveInvalidXmlChars(content == "dummy" ? "" : content);
                            paragraphProperty.PropertyFont.FontBold = paragraphProperties.fontBold;
                            paragraphProperty.PropertyFont.FontColor = new HexColor(ColorTranslator.FromWin32((int)paragraphProperties.fontColor));
                            paragraphProperty.PropertyFont.FontItalic = paragraphProperties.fontItalic;
                            paragraphProperty.PropertyFont.FontName = paragraphProperties.fontName;
                            paragraphProperty.PropertyFont.FontSize = paragraphProperties.fontSize;
                            paragraphProperty.PropertyFont.FontStrikeout = paragraphProperties.fontStrikeout;
                            paragraphProperty.PropertyFont.FontUnderline = paragraphProperties.fontUnderline;
                            paragraphProperty.TextAlignment = paragraphProperties.horizontalAlignment;

                            // Same cell-level alignment and rotation handling as in
                            // WriteLineProperties, applied once per piece.
                            if (paragraphProperties.verticalAlignment != -1)
                            {
                                switch (paragraphProperties.verticalAlignment)
                                {
                                    case 0:
                                        _configs[job].LastTableCell.VerticalAlignment.AlignmentValue = WordPropertyCellVerticalAlignment.AlignmentValues.Top;
                                        break;
                                    case 1:
                                        _configs[job].LastTableCell.VerticalAlignment.AlignmentValue = WordPropertyCellVerticalAlignment.AlignmentValues.Center;
                                        break;
                                    case 2:
                                        _configs[job].LastTableCell.VerticalAlignment.AlignmentValue = WordPropertyCellVerticalAlignment.AlignmentValues.Bottom;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            if (paragraphProperties.rotation == 90)
                            {
                                _configs[job].ExportTraceListener.WriteLine("Rotation -> 90");
                                _configs[job].LastTableCell.TableCellProperties.TextDirection = new TextDirection() {Val = TextDirectionValues.BottomToTopLeftToRight};
                            }

                            paragraphs.AddParagraph(paragraphProperty);
                        }

                        foreach (var item in paragraphs.TableSerializeParagraph())
                        {
                            _configs[job].LastTableCell.AddObjectToCell(item);
                        }
                        
						_configs[job].ExportTraceListener.WriteLine("<<< AddTextToCell");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return returnValue;
        }

		// Adds a dummy paragraph to the last cell
		public static long AddDummyToCell([MarshalAs(UnmanagedType.I4)] int job) {
			// Gives the last table cell one empty paragraph with a 1 pt font and otherwise default
			// settings. LastTableCell must have been set by an earlier AddCell in this job. Always
			// returns 0.
			long returnValue = 0;

			lock (_lockForConfigs) {
				try {
					if (_configs.ContainsKey(job)) {
						_configs[job].ExportTraceListener.WriteLine(">>> AddDummyToCell");

						WordPropertyParagraphs paragraphs = new WordPropertyParagraphs();

						// Hack:
						// We try to "insert" a dummy which has a font size of 1 pt -> should not be displayed
						WordTextParagraph paragraphProperty = new WordTextParagraph();
						paragraphProperty.PropertyFont.FontSize = 1;
						paragraphProperty.Content = "";

						paragraphs.AddParagraph(paragraphProperty);

						foreach (var item in paragraphs.TableSerializeParagraph()) {
							_configs[job].LastTableCell.AddObjectToCell(item);
						}

						_configs[job].ExportTraceListener.WriteLine("<<< AddDummyToCell");
					}
				}
				catch (Exception ex) {
					LogExceptionDetails(ex, job);
					throw;
				}
			}

			return returnValue;
		}

        // Adds an image to the last cell
        public static long AddImageToCell([MarshalAs(UnmanagedType.I4)] int job, IntPtr props)
        {
            // Places an image inside the last table cell instead of on the page, so there is no
            // page check. The position is still computed from the four edges, and the border
            // follows the same nonzero-weight rule as AddImage. Always returns 0 for a known job.
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
						_configs[job].ExportTraceListener.WriteLine(">>> AddImageToCell");

                        ImageProperties imageProperties = Marshal.PtrToStructure<ImageProperties>(props);

                        WordImage image = new WordImage();

                        image.Properties.Position.Set(
                            WordConverter.ConvertToEMUS(imageProperties.left),
                            WordConverter.ConvertToEMUS(imageProperties.top),
                            WordConverter.ConvertToEMUS((imageProperties.right - imageProperties.left)),
                            WordConverter.ConvertToEMUS((imageProperties.bottom - imageProperties.top)));

						_configs[job].ExportTraceListener.WriteLine(image.Properties.Position.ToString());

                        if (imageProperties.borderWeight != 0)
                        {
                            image.Properties.StrokeWeight = ((imageProperties.borderWeight / 10.0F) * 360000F);
                            image.Properties.StrokeColor = new HexColor(ColorTranslator.FromWin32((int)imageProperties.borderColor));
                        }

                        image.Properties.FileName = imageProperties.fileName;
                        image.Properties.IsGauge = imageProperties.isGauge;
                        // Marking the image as in a table goes with SerializeTable below; the main
                        // document part is needed as in AddImage, so the document must exist.
                        image.InTable = true;
                        image.Properties.MainDocumentPart = _configs[job].Document.GetDocumentPart();

                        _configs[job].LastTableCell.AddObjectToCell(image.SerializeTable());

                        // Margins will be reset because they would display the image not in the center vertically
                        _configs[job].LastTableCell.CellMargin.MarginTop = 0;
                        _configs[job].LastTableCell.CellMargin.MarginBottom = 0;

						_configs[job].ExportTraceListener.WriteLine("<<< AddImageToCell");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return returnValue;
        }

        // Saves the table to the current page
        public static bool SaveTable([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.I4)] int table)
        {
            // Serializes the table with the given id. CellCoordinates is sorted ascending first,
            // and Cells is emptied afterwards so the next table starts with no row groups. The
            // table stays in Tables, so later calls with the same id still find it. An unknown job
            // or table gives false.
            bool ret = false;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job) && _configs[job].Tables.ContainsKey(table))
                    {
                        _configs[job].ExportTraceListener.WriteLine(">>> SaveTable");
                        _configs[job].ExportTraceListener.WriteLine("TableID: " + table.ToString());
                        _configs[job].CellCoordinates.Sort();
                        _configs[job].Tables[table].Serialize();
                        _configs[job].Cells.Clear();

                        ret = true;
						_configs[job].ExportTraceListener.WriteLine("<<< SaveTable");
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return ret;
        }

        /// <summary>
        /// Places the content of an RTF file on the page inside a positioned text area. The file is
        /// copied into a new RTF import part of the main document part, and the text area refers to
        /// it through an altChunk. A missing file gives -1 and leaves the page untouched. Otherwise
        /// the return value is the job's current TextAreaCount, which this method does not
        /// increment.
        /// </summary>
        public static long AddRtfText([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.LPWStr)] string fileName, IntPtr props)
        {
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
                        if (File.Exists(fileName))
                        {
							_configs[job].ExportTraceListener.WriteLine(">>> AddRtfText");
                            RectProperties rectProperties = Marshal.PtrToStructure<RectProperties>(props);
                            CheckPageNumber(job, rectProperties.pageNo);

                            WordTextArea area = new WordTextArea();

                            area.Properties.Position.Set(
                                WordConverter.ConvertToEMUS(rectProperties.left),
                                WordConverter.ConvertToEMUS(rectProperties.top),
                                WordConverter.ConvertToEMUS((rectProperties.right - rectProperties.left)),
                                WordConverter.ConvertToEMUS((rectProperties.bottom - rectProperties.top)));

							_configs[job].ExportTraceListener.WriteLine(area.Properties.Position.ToString());

                            var col = ColorTranslator.FromWin32((int)rectProperties.borderColorLeft);
                            area.Properties.StrokeColor.Set(col.R, col.G, col.B);
                            area.Properties.StrokeWeight = ((rectProperties.borderWeightLeft / 10.0F) * 360000F);

                            area.Properties.FillType = rectProperties.fillPattern;
                            switch (rectProperties.fillPattern)
                            {
                                case 1: //solid
                                    area.Properties.PropertyFill.FillType = FillTypeValues.Solid;
                                    area.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                    break;
                                case 2: // Vertical pattern
                                case 3: // Horizontal pattern
                                    area.Properties.PropertyFill.FillType = FillTypeValues.GradientHorizontal;
                                    area.Properties.PropertyFill.FillColor = new HexColor(ColorTranslator.FromWin32((int)rectProperties.backgroundFillPatternColor));
                                    area.Properties.PropertyFill.FillColor2 = new HexColor(ColorTranslator.FromWin32((int)rectProperties.foregroundFillPatternColor));
                                    break;
                                default:
                                    break;
                            }

                            // A new import part is added on every call, even for the same file, so
                            // each placement carries its own copy of the data.
                            AlternativeFormatImportPart chunk = _configs[job].Document.GetDocumentPart().AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Rtf);
                           
                            // The file is opened read-only, and the stream is disposed as soon as
                            // FeedData has copied it into the package.
                            using (FileStream openFileStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
                            {
                                chunk.FeedData(openFileStream);
                            }

                            area.Properties.AltChunk = new AltChunk();
                            // The altChunk is tied to the import part through the relationship id
                            // that the main document part assigned to that part.
                            area.Properties.AltChunk.Id = _configs[job].Document.GetDocumentPart().GetIdOfPart(chunk);

                            _configs[job].CurrentWordPage.AppendElement(area.Properties, area.Serialize());

                            returnValue = _configs[job].TextAreaCount;
							_configs[job].ExportTraceListener.WriteLine("<<< AddRtfText");
                        }
                        else
                        {
                            returnValue = -1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Cell variant: embeds the RTF file in the job's last table cell through an altChunk that
        /// points at a new import part, with no position or page handling. The cell's row is
        /// switched to an at-least height rule, so the row can grow with the imported text instead
        /// of keeping an exact height set by AddRow. A missing file gives -1, otherwise 0.
        /// </summary>
        public static long AddRtfText([MarshalAs(UnmanagedType.I4)] int job, [MarshalAs(UnmanagedType.LPWStr)] string fileName)
        {
            long returnValue = 0;

            lock (_lockForConfigs)
            {
                try
                {
                    if (_configs.ContainsKey(job))
                    {
                        if (File.Exists(fileName))
                        {
							_configs[job].ExportTraceListener.WriteLine(">>> AddRtfTextToCell");
                            AlternativeFormatImportPart chunk = _configs[job].Document.GetDocumentPart().AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Rtf);

                            using (FileStream openFileStream = File.Open(fileName, FileMode.Open, FileAccess.Read))
                            {
                                chunk.FeedData(openFileStream);
                            }

                            AltChunk textElement = new AltChunk();
                            textElement.Id = _configs[job].Document.GetDocumentPart().GetIdOfPart(chunk);

                            // Margins will be reset because they would display the text in the cell not in the center vertically
                            _configs[job].LastTableCell.CellMargin.MarginTop = 0;
                            _configs[job].LastTableCell.CellMargin.MarginBottom = 0;
                            _configs[job].LastTableCell.ParentRow.HeightRuleValues = HeightRuleValues.AtLeast;

                            _configs[job].LastTableCell.AddObjectToCell(textElement);
							_configs[job].ExportTraceListener.WriteLine("<<< AddRtfTextToCell");
                        }
                        else
                        {
                            returnValue = -1;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogExceptionDetails(ex, job);
                    throw;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Last job number handed out; only JobOpen changes it, and always upward.
        /// </summary>
        private static int _job = 0;
        /// <summary>
        /// Per-job state keyed by job number. JobOpen adds entries and JobClose removes them, and
        /// the public methods read and write them only while holding _lockForConfigs.
        /// </summary>
        private static readonly Dictionary<int, WordExportConfig> _configs = new Dictionary<int, WordExportConfig>();
        /// <summary>
        /// One lock shared by all jobs, so calls for different jobs on different threads still run
        /// one at a time.
        /// </summary>
        private static readonly object _lockForConfigs = new object();
        /// <summary>
        /// Filled lazily by the TextBoxId getter under the lock; entries are never removed, not
        /// even when a job closes.
        /// </summary>
        private static Dictionary<int, Dictionary<string, int>> _textBoxId = new Dictionary<int, Dictionary<string, int>>();
        /// <summary>
        /// Counter behind UniqueID, changed only through Interlocked.Increment and never reset per
        /// job.
        /// </summary>
        private static int _uniqueID = 0;   
    }
}
