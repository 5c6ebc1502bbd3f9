namespace menu
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using TIS.Imaging;

    public class DeshadeFilter : TIS.Imaging.FrameFilterImpl
        {
            private int des_red;
            private int des_green;
            private int des_blue;
            private int counter;
            private int[] monobasis;
            private short[] basis;
            private byte[] basisB;
            private float[] factors;
            private float[] factors_blue;
            private float[] factors_green;
            private float[] factors_red;
            private int imgSize;
            private bool isHighRes;
            private int pixelWidth;
            private string myVideoFormat;
            private int myPPL;
            private bool isFirstRound;
            private string fname;
            private string dname;
            private bool loadFilter;
            private int fGamma;
            private float fExposure;

            public DeshadeFilter()
            {
                this.isHighRes = false;
                this.pixelWidth = 1;
                this.imgSize = 0;
                this.counter = 0;
                this.basis = null;
                base.AddStringParam("videoFormat", new SetStringParam(this.setVideoFormat), new GetStringParam(this.getVideoFormat));
                base.AddIntParam("pixelPerLine", new SetIntParam(this.setPPL), new GetIntParam(this.getPPL));
                base.AddStringParam("flName", new SetStringParam(this.setFileName), new GetStringParam(this.getFileName));
                base.AddStringParam("drName", new SetStringParam(this.setDirName), new GetStringParam(this.getDirName));
                base.AddBoolParam("loadF", new SetBoolParam(this.setLoadFilter), new GetBoolParam(this.getLoadFilter));
                base.AddIntParam("saveGamma", new SetIntParam(this.setGamma), new GetIntParam(this.getGamma));
                base.AddFloatParam("saveExposure", new SetFloatParam(this.setExposure), new GetFloatParam(this.getExposure));
                this.isFirstRound = true;
            }

            private void setGamma(int saveGamma)
            {
                this.fGamma = saveGamma;
            }

            private int getGamma()
            {
                return this.fGamma;
            }

            private void setExposure(float saveExposure)
            {
                this.fExposure = saveExposure;
            }

            private float getExposure()
            {
                return this.fExposure;
            }

            private void setVideoFormat(string videoFormat)
            {
                this.myVideoFormat = videoFormat;
            }

            private void setFileName(string flName)
            {
                this.fname = flName;
            }

            private void setDirName(string drName)
            {
                this.dname = drName;
            }

            private void setLoadFilter(bool loadF)
            {
                this.loadFilter = loadF;
            }

            private bool getLoadFilter()
            {
                return this.loadFilter;
            }

            private string getVideoFormat()
            {
                return this.myVideoFormat;
            }

            private string getFileName()
            {
                return this.fname;
            }

            private string getDirName()
            {
                return this.dname;
            }

            private void setPPL(int pixelPerLine)
            {
                this.myPPL = pixelPerLine;
            }

            private int getPPL()
            {
                return this.myPPL;
            }

            public override void GetSupportedInputTypes(System.Collections.ArrayList frameTypes)
            {
                frameTypes.Add(new FrameType(MediaSubtypes.RGB24));
                frameTypes.Add(new FrameType(MediaSubtypes.RGB32));
                frameTypes.Add(new FrameType(MediaSubtypes.BY8));
                frameTypes.Add(new FrameType(MediaSubtypes.UYVY));
            frameTypes.Add(new FrameType(MediaSubtypes.Y800));
        }

            public override bool GetTransformOutputTypes(FrameType inType, System.Collections.ArrayList outTypes)
            {
                outTypes.Add(inType);
                return true;
            }

        public unsafe override bool Transform(IFrame src, IFrame dest)
            {
                // check ob Y800 oder RGB => wenn Y800 gewählt, dann alles (Prog und HW) konvertiert auf RGB32 entzerren, solange "Graufläche" im gerät ist
            if (myVideoFormat != null && myVideoFormat.Substring(0, 4) == "Y800")
                {
                    // 2nd image is reconstruction image
                    if (isFirstRound)
                    {
                        isFirstRound = false;
                        return true;
                    }
                    // now actual transformation
                    int ppl = myPPL;
                    byte* srcPtr = src.Ptr;
                    byte* dstPtr = dest.Ptr;

                    int imgSize = src.FrameType.BufferSize - 1;

                    if (dest.Ptr == (byte*)0)
                        return false;

                    int quad = 0;
                if (src.FrameType.Subtype == MediaSubtypes.RGB32)
                    {
                    quad = 4;
                    }
                    else
                {
                    quad = 3;
                }
                int pixelsInBuffer = imgSize / quad;
                    ulong summe = 0;
                    int round = counter;
                    counter = counter + 1;
                    // Calc factor pro pixel within 5 rounds
                    if (round < 5)
                    {
                        if (monobasis == null)
                        {
                            
                            monobasis = new int[imgSize + 1];
                            int j;
                            for (j = 0; j <= imgSize; j++)
                            {
                                monobasis[j] = *srcPtr++;
                            }
                            int i = 0; // blue
                            while (i < imgSize - (2))
                            {
                                summe += (ulong)(monobasis[i]);
                                i = i + quad;
                            }
                            des_blue = (int)Math.Round((double)(summe / Convert.ToUInt64(pixelsInBuffer)));
                            summe = 0;

                            int y = 1; // green
                            while (y < imgSize - (1))
                            {
                                summe += (ulong)(monobasis[y]);
                                y = y + quad; // instead of RGB24, step trough buffer 
                            }
                            des_green = (int)Math.Round((double)(summe / Convert.ToUInt64(pixelsInBuffer)));
                            summe = 0;

                            int x = 2; // red
                            while (x < imgSize)
                            {
                                summe += (ulong)(monobasis[x]);
                                x = x + quad; // instead of RGB24, step trough buffer 
                            }
                            des_red = (int)Math.Round((double)(summe / Convert.ToUInt64(pixelsInBuffer)));
                            summe = 0;

                            srcPtr = src.Ptr;
                        }
                        else
                        {
                            int i;
                            for (i = 0; i <= imgSize; i++)
                            {
                                monobasis[i] = monobasis[i] + *srcPtr++;
                            }
                            if (counter == 5)
                            {
                                // image average of 5 rounds
                                for (int k = 0; k <= imgSize; k++)
                                {
                                    monobasis[k] = monobasis[k] / 5;
                                }
                            }
                        }
                    }
                    else
                    {
                        int i = 0;
                        while (i < imgSize)
                        {
                            int db = *srcPtr * 256; // temp int for pixel value
                            if (monobasis[i] == 0)
                            {
                                monobasis[i] = 1;
                            }
                            int recVal = (db / monobasis[i]) * des_blue / 256; // shift float value of new pixel by 8 -> then shift by 8 back
                            if (recVal > 255)
                                *srcPtr++ = 255;
                            else
                                *srcPtr++ = (byte)(recVal);
                            
                            i++; // because i is modifed locally we can reuse it

                            db = *srcPtr * 256; // temp int for pixel value
                            if (monobasis[i] == 0)
                            {
                                monobasis[i] = 1;
                            }
                            recVal = (db / monobasis[i]) * des_green / 256; // shift float value of new pixel by 8 -> then shift by 8 back!
                            if (recVal > 255)
                                *srcPtr++ = 255;
                            else
                                *srcPtr++ = (byte)(recVal);

                            i++; // because i is modifed locally we can reuse it

                            db = *srcPtr * 256; // temp int for pixel value
                            if (monobasis[i] == 0)
                            {
                                monobasis[i] = 1;
                            }
                            recVal = (db / monobasis[i]) * des_red / 256; // shift float value of new pixel by 8 -> then shift by 8 back
                            if (recVal > 255)
                                *srcPtr++ = 255;
                            else
                                *srcPtr++ = (byte)(recVal);

                            i++; // because i is modifed locally we can reuse it

                            // need for alignment of buffer with RGB32 (4th byte "ignored")
                            if (quad == 4)
                            {
                                srcPtr++;
                                i++;
                            }
                        }


                        dest.CopyFrom(src);
                    }

                    return true;
                }
                else
                {
                    if (isFirstRound)
                    {
                        base.BeginParameterTransfer();
                        base.EndParameterTransfer();
                        this.imgSize = src.FrameType.Height * src.FrameType.Width;
                        if (this.imgSize > 0)
                        {
                            isHighRes = true;
                            pixelWidth = 2;
                        }
                        isFirstRound = false;
                        return true;
                    }
                    if (myVideoFormat == null)
                    {
                        return true;
                    }

                    Stopwatch stopWatch = new Stopwatch();
                    stopWatch.Start();

                    string format = myVideoFormat;
                    int ppl = myPPL;
                    string fnameTP = fname;
                    string dnameTP = dname;
                    byte* srcPtr = src.Ptr;
                    byte* dstPtr = dest.Ptr;

                    int imgSize = src.FrameType.BufferSize - 1;

                    if (dest.Ptr == (byte*)0)
                        return false;

                    int quad = 0;
                    if (format.Substring(0, 5) == "RGB32")
                    {
                        quad = 4;
                    }
                    else
                    {
                        quad = 3;
                    }
                    int pixelsInBuffer = ((imgSize + 1) / (quad * pixelWidth));
                    int pixelsInMonoBuffer = (imgSize + 1) / quad;
                    ulong summe = 0;
                    int round = counter;
                    counter = counter + 1;

                    // Calc factor pro pixel within 5 rounds
                    if (round < 5)
                    {
                        if (File.Exists(dnameTP + "\\MikroLive\\" + fname) && loadFilter)
                        {
                            FileStream desfilteStr = new FileStream(dnameTP + "\\MikroLive\\" + fname, FileMode.Open);
                            BinaryReader desfilteBir = new BinaryReader(desfilteStr);
                            this.fGamma = desfilteBir.ReadInt32();
                            int basisLength = desfilteBir.ReadInt32();
                            basisB = basisLength < 0 ? null : desfilteBir.ReadBytes(basisLength);
                            des_blue = desfilteBir.ReadInt32();
                            des_green = desfilteBir.ReadInt32();
                            des_red = desfilteBir.ReadInt32();
                            desfilteStr.Close();
                            counter = 5;
                        }

                        if (counter != 5)
                        {
                            if (basis == null)
                            {
                                summe = 0;
                                basis = new short[imgSize + 1];
                                int j;
                                for (j = 0; j < imgSize; j++)
                                {
                                    basis[j] = *srcPtr++;
                                }
                                int i = 0; // blue
                                while (i < imgSize - (2))
                                {
                                    summe = summe + (uint)(basis[i]);
                                    i = i + quad;
                                }
                                des_blue = (int)Math.Round((double)(summe / Convert.ToUInt64(pixelsInMonoBuffer)));
                                summe = 0;

                                int y = 1; // green
                                while (y < imgSize - (1))
                                {
                                    summe += (uint)(basis[y]);
                                    y = y + quad; // instead of RGB24, step trough buffer 
                                }
                                des_green = (int)Math.Round((double)(summe / Convert.ToUInt64(pixelsInMonoBuffer)));
                                summe = 0;

                                int x = 2; // red
                                while (x < imgSize)
                                {
                                    summe += (uint)(basis[x]);
                                    x = x + quad; // instead of RGB24, step trough buffer 
                                }
                                des_red = (int)Math.Round((double)(summe / Convert.ToUInt64(pixelsInMonoBuffer)));
                                summe = 0;

                                srcPtr = src.Ptr;
                            }
                            else
                            {
                                int i;
                                for (i = 0; i < imgSize; i++)
                                {
                                    basis[i] = (short)(basis[i] + (*srcPtr++));
                                }
                                if (counter == 4)
                                {
                                    // image average of 4 rounds
                                    basisB = new byte[imgSize + 1];
                                    for (int k = 0; k < imgSize; k++)
                                    {
                                        basisB[k] = (byte)(basis[k] / 4);
                                    }
                                }
                            }
                        }
                        else
                        {
                            factors_blue = new float[pixelsInBuffer];
                            factors_green = new float[pixelsInBuffer];
                            factors_red = new float[pixelsInBuffer];

                            int i = 0; // blue
                            while (i < imgSize - (2))
                            {
                                factors_blue[i / (quad * pixelWidth)] = ((float)des_blue / basisB[i]);
                                i = i + (quad * pixelWidth);
                            }

                            int y = 1; // green
                            while (y < imgSize - (1))
                            {
                                factors_green[y / (quad * pixelWidth)] = ((float)des_green / basisB[y]);
                                y = y + (quad * pixelWidth);
                            }

                            int x = 2; // red
                            while (x < imgSize)
                            {
                                factors_red[x / (quad * pixelWidth)] = ((float)des_red / basisB[x]);
                                x = x + (quad * pixelWidth);
                            }

                            if (!File.Exists(dnameTP + "\\MikroLive\\" + fname) && fname != "na")
                            {
                                this.createDesFilterFile(dnameTP);
                            }
                            else if (File.Exists(dnameTP + "\\MikroLive\\" + fname) && loadFilter == false)
                            {
                                File.Delete(dnameTP + "\\MikroLive\\" + fname);
                                this.createDesFilterFile(dnameTP);
                            }
                        }
                    }
                    else
                    {
                        if (basis != null)
                        {
                            basis = null; // clear array containing reference basis images to free ressources
                        }
                        int i = 0;
                        float temp;
                        if (isHighRes)
                        {
                            if (format.Substring(0, 5) == "RGB32")
                            {
                                System.Diagnostics.Stopwatch stopWatch4 = new System.Diagnostics.Stopwatch();
                                stopWatch.Start();
                                while (i < pixelsInBuffer)
                                {
                                    temp = *srcPtr;
                                    temp = temp * factors_blue[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_green[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_red[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr += 2;
                                    temp = *srcPtr;
                                    temp = temp * factors_blue[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_green[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_red[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr += 2;
                                    i++;
                                }
                                stopWatch.Stop();
                                double elap = stopWatch.ElapsedMilliseconds;
                            }
                            else
                            {
                                while (i < pixelsInBuffer)
                                {
                                    temp = *srcPtr;
                                    temp = temp * factors_blue[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_green[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_red[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    // now the same for the 2nd half of the buffer
                                    temp = *srcPtr;
                                    temp = temp * factors_blue[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_green[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_red[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    i++;
                                }
                            }
                        }
                        else
                        {
                            if (format.Substring(0, 5) == "RGB32")
                            {
                                while (i < pixelsInBuffer)
                                {
                                    temp = *srcPtr;
                                    temp *= factors_blue[i];
                                    temp = temp > 255 ? 255 : temp;
                                    *srcPtr = (byte)temp; srcPtr++;

                                    temp = *srcPtr;
                                    temp *= factors_green[i];
                                    temp = temp > 255 ? 255 : temp;
                                    *srcPtr = (byte)temp; srcPtr++;

                                    temp = *srcPtr;
                                    temp *= factors_red[i];
                                    temp = temp > 255 ? 255 : temp;
                                    *srcPtr = (byte)temp; srcPtr += 2;

                                    i++;
                                }
                            }
                            else
                            {
                                while (i < pixelsInBuffer)
                                {
                                    temp = *srcPtr;
                                    temp = temp * factors_blue[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_green[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    temp = *srcPtr;
                                    temp = temp * factors_red[i];
                                    if (temp > 255) { temp = 255; };
                                    *srcPtr = ((byte)(temp)); srcPtr++;
                                    i++;
                                }
                            }
                        }
                        dest.CopyFrom(src);
                    }

                    stopWatch.Stop();
                    double elapsed = stopWatch.ElapsedMilliseconds;
                }

                return true;
            }

            private void createDesFilterFile(string dsf)
            {
                FileStream desfilteStr = new FileStream(dsf + "\\MikroLive\\" + fname, FileMode.Create);
                BinaryWriter desfilteBiw = new BinaryWriter(desfilteStr);
                desfilteBiw.Write(fGamma);
                desfilteBiw.Write(basisB == null ? -1 : basisB.Length);
                if (basisB != null)
                {
                    desfilteBiw.Write(basisB);
                }
                desfilteBiw.Write(des_blue);
                desfilteBiw.Write(des_green);
                desfilteBiw.Write(des_red);
                desfilteBiw.Flush();
                desfilteStr.Close();
            }

            public void Dispose()
            {
                GC.Collect();
            this.factors = null;
            basis = null;
            factors_blue = null;
            factors_red = null;
            factors_green = null;
            }
        
        ~DeshadeFilter()
        {
        }
    }
}
