using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace SELSANEX.Services.Service
{
    /// <summary>
    /// Zieht das E-Rechnungs-XML aus den im PDF eingebetteten Dateien (PDF/A-3, z. B. ZUGFeRD,
    /// Factur-X oder XRechnung-PDF). Eigenständige Routine ohne Fremdabhängigkeiten.
    /// </summary>
    [ComVisible(false)]
    public static class PdfAttachmentExtractor
    {
        // PDF-Operatoren sind Latin-1 kodiert; Bytewerte ohne Verlust in Zeichen überführen.
        private static readonly System.Text.Encoding Latin1 =
            System.Text.Encoding.GetEncoding("ISO-8859-1");

        // /Length-Verweis auf ein separates Objekt (z. B. "/Length 12 0 R") wird nicht direkt
        // gelesen; dann gilt das Ende über "endstream".
        private static readonly Regex DirectLength =
            new Regex(@"/Length\s+(\d+)(?!\d)(?!\s+\d+\s+R)", RegexOptions.Compiled);

        public static bool IsPdf(byte[] data)
        {
            // The header is searched in the first 1024 bytes, not only at offset 0; an empty array
            // gives false.
            int len = Math.Min(data.Length, 1024);
            return Latin1.GetString(data, 0, len).Contains("%PDF-");
        }

        /// <summary>
        /// Durchsucht die Streams vom Typ /EmbeddedFile nach der Rechnungs-XML. Bevorzugt
        /// einen Stream, dessen Inhalt den Namespace einer Rechnung (CII oder UBL) trägt,
        /// sonst den ersten XML-Beilagenstream. Liefert null, wenn keiner gefunden wird.
        /// </summary>
        public static byte[] ExtractInvoiceXml(byte[] pdf)
        {
            // Latin-1 maps each byte to exactly one char, so every index in text is also the byte
            // offset in pdf; the BlockCopy below relies on this.
            string text = Latin1.GetString(pdf);
            byte[] fallback = null;
            int sp = 0;
            while ((sp = text.IndexOf("/EmbeddedFile", sp, StringComparison.Ordinal)) >= 0) {
                int hit = sp;
                sp += "/EmbeddedFile".Length;

                // /EmbeddedFiles (Name-Tree) ist kein Stream.
                if (hit + "/EmbeddedFile".Length < text.Length
                    && char.IsLetterOrDigit(text[hit + "/EmbeddedFile".Length]))
                    continue;
                int objStart = text.LastIndexOf("obj", hit, StringComparison.Ordinal);
                int streamTok = text.IndexOf("stream", hit, StringComparison.Ordinal);
                if (objStart < 0 || streamTok < 0) continue;

                string streamDict = text.Substring(objStart, streamTok - objStart);
                // If "endobj" lies in between, the next "stream" belongs to a later object, so
                // this hit has no stream of its own.
                if (streamDict.Contains("endobj")) continue;

                // Datenbeginn: nach EOL hinter "stream" (PDF verlangt CRLF oder LF).
                int dataStart = streamTok + "stream".Length;
                if (dataStart < text.Length && text[dataStart] == '\r') dataStart++;
                if (dataStart < text.Length && text[dataStart] == '\n') dataStart++;

                // /Length primär, sonst bis "endstream".
                int dataLength;
                Match mt = DirectLength.Match(streamDict);
                if (!mt.Success || !int.TryParse(mt.Groups[1].Value, out dataLength)
                    || dataStart + dataLength > pdf.Length) {
                    int endToken = text.IndexOf("endstream", dataStart, StringComparison.Ordinal);
                    if (endToken < 0) continue;
                    dataLength = endToken - dataStart;
                    // The line break before "endstream" belongs to the syntax, not to the data.
                    while (dataLength > 0 && (text[dataStart + dataLength - 1] == '\n'
                                              || text[dataStart + dataLength - 1] == '\r'))
                        dataLength--;
                }

                byte[] streamData = new byte[dataLength];
                Buffer.BlockCopy(pdf, dataStart, streamData, 0, dataLength);

                byte[] xmlData;
                if (streamDict.Contains("/FlateDecode")) {
                    xmlData = Inflate(streamData);
                } else if (streamDict.Contains("/Filter")) {
                    continue; // andere Filter werden nicht dekodiert
                } else {
                    xmlData = streamData;
                }
                if (xmlData == null) continue;

                // Only the first 4096 bytes are decoded, since the root element's namespace
                // appears near the start.
                string head = System.Text.Encoding.UTF8.GetString(
                    xmlData, 0, Math.Min(xmlData.Length, 4096));
                if (head.Contains("CrossIndustryInvoice")
                    || head.Contains("CrossIndustryDocument")
                    || head.Contains("urn:oasis:names:specification:ubl:schema:xsd:Invoice-2")
                    || head.Contains("urn:oasis:names:specification:ubl:schema:xsd:CreditNote-2"))
                    return xmlData;

                // Only the first XML-like stream is kept; a later namespace match still wins.
                if (fallback == null
                    && head.TrimStart('\uFEFF', ' ', '\r', '\n', '\t').StartsWith("<"))
                    fallback = xmlData;
            }
            return fallback;
        }

        /// <summary>Dekomprimiert einen /FlateDecode-Stream; toleriert einen zlib-Kopf.</summary>
        private static byte[] Inflate(byte[] raw)
        {
            try {
                // DeflateStream reads raw deflate only; a zlib header has method 8 in the low
                // nibble of its first byte (e.g. 0x78 & 0x0F = 8), so its two bytes are skipped.
                int skip = raw.Length > 2 && (raw[0] & 0x0F) == 0x08 ? 2 : 0;
                using (var src = new MemoryStream(raw, skip, raw.Length - skip))
                using (var inflater = new DeflateStream(src, CompressionMode.Decompress))
                using (var dst = new MemoryStream()) {
                    inflater.CopyTo(dst);
                    return dst.ToArray();
                }
            } catch (InvalidDataException) {
                // Damaged data yields null, which the caller skips.
                return null;
            }
        }
    }
}
