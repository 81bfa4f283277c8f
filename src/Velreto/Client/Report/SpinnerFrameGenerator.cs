/*
 * Renders a 144-frame loading spinner in the background and serves its frames by index. The static
 * constructor creates the single instance, which loads the ball image, creates the pens and starts
 * a task that draws frames in passes of shrinking stride, so a coarse set exists early and the
 * gaps fill in later. The indexer and the generator share m_Frames, m_HasFrame and m_RecentFrame
 * under lock(this). The indexer records the requested frame, the generator draws the frames just
 * after it first, and until the exact frame exists the indexer returns the nearest one already
 * drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace Velreto.Client.Report
{
    public class SpinnerFrameGenerator
    {
        #region Constants
        /// <summary>
        /// Over 144 steps the outer arc turns 720 degrees (144 × 5) and the inner arc 1080 degrees
        /// (144 × 7.5), so the last frame leads straight back into frame 0.
        /// </summary>
        private const int NUM_FRAMES = 144;
        private const float OUTSIDE_DELTA = 5.0f;
        private const float INSIDE_DELTA = 7.5f;
        #endregion

        #region Instancing
        static SpinnerFrameGenerator()
        {
            SpinnerFrameGenerator.Instance = new SpinnerFrameGenerator();
        }

        public static SpinnerFrameGenerator Instance
        {
            get;
            private set;
        }
        #endregion

        #region Construction
        private SpinnerFrameGenerator()
        {
            LoadBall();

            m_Frames = new Image[NUM_FRAMES];
            m_RecentFrame = 0;

            CreatePens();
            StartGenerator();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Has no body; reaching it through Instance is enough to run the static constructor and
        /// start generation.
        /// </summary>
        public void Initialize()
        {

        }

        private void LoadBall()
        {
            Assembly aSembly = typeof(SpinnerFrameGenerator).Assembly;
            using (Stream ballStream = aSembly.GetManifestResourceStream("Velreto.Client.Report.SigmaCareBall.gif"))
            using (Image ballImage = Image.FromStream(ballStream))
                m_Ball = new Bitmap(ballImage);
        }

        /// <summary>
        /// Passes of stride 8, 4, 2 and 1 draw 18, 18, 36 and 72 new frames in turn, because each
        /// pass skips the frames that earlier passes already stored. The pens are disposed once
        /// every frame exists, since only frame drawing uses them.
        /// </summary>
        private void StartGenerator()
        {
            m_Generator = Task.Factory.StartNew(() =>
            {
                DateTime start = DateTime.Now;
                GenerateFrames(8);
                GenerateFrames(4);
                GenerateFrames(2);
                GenerateFrames(1);
                DateTime stop = DateTime.Now;
                TimeSpan duration = stop - start;
                System.Console.WriteLine(duration.TotalMilliseconds);
                DestroyPens();
            });
        }
        #endregion

        #region Properties
        public Image this[int framePointer]
        {
            get
            {
                // A growing counter wraps here, so index 150 shows frame 6.
                framePointer %= NUM_FRAMES;

                lock (this)
                {
                    m_RecentFrame = framePointer;

                    if (!m_HasFrame)
                        return null;

                    Image result = m_Frames[framePointer];

                    if (result != null)
                        return result;

                    // m_HasFrame guarantees that at least one frame is stored, so both scans end.
                    // Ties go to the next frame. A request for 5 when only multiples of 8 exist
                    // finds prev 0 and next 8, at distances 5 and 3, so frame 8 is shown. A
                    // request for 140 finds next 0 after wrapping, at distance -140 + 144 = 4.
                    int prevFrame = GetPreviousFrame(framePointer);
                    int nextFrame = GetNextFrame(framePointer);
                    int diffPrev = framePointer - prevFrame;
                    int diffNext = nextFrame - framePointer;
                    if (diffNext < 0)
                        diffNext += NUM_FRAMES;

                    if (diffNext <= diffPrev)
                        return m_Frames[nextFrame];
                    else
                        return m_Frames[prevFrame];
                }
            }
        }
        #endregion

        #region frame generation
        private void GenerateFrames(int framesToSkip)
        {
            List<int> framesNeeded = new List<int>();
            for (int f = 0; f < NUM_FRAMES; f += framesToSkip)
                if (m_Frames[f] == null)
                    framesNeeded.Add(f);

            while (framesNeeded.Count > 0)
            {
                int framesToGenerate = DetermineFrameToGenerate(framesNeeded);
                GenerateFrame(framesToGenerate);
                framesNeeded.Remove(framesToGenerate);
            }
        }

        private int DetermineFrameToGenerate(List<int> framesNeeded)
        {
            int recentFrame;
            lock (this)
                recentFrame = m_RecentFrame;

            // Picks the first needed frame after the one last requested. f > recentFrame never
            // holds for 0 because recentFrame is at least 0, so a result of 0 means nothing
            // matched, and the lowest needed frame is taken instead.
            int result = framesNeeded.FirstOrDefault(f => f > recentFrame);
            if (result == 0)
                result = framesNeeded[0];
            return result;
        }

        private void GenerateFrame(int frameNumber)
        {
            Bitmap newFrame = new Bitmap(110, 110);

            // Initialize the graph to draw right onto the new frame
            Graphics g = Graphics.FromImage(newFrame);

            // Both arcs start at -135 degrees and advance per frame. Frame 12 draws the inner arc
            // from -45 and the outer arc from -75, each sweeping 90 degrees.
            float inAngle = -135 + frameNumber * INSIDE_DELTA;
            float outAngle = -135 + frameNumber * OUTSIDE_DELTA;

            g.DrawImage(m_Ball, new Point(35, 35));
            g.DrawArc(m_InsidePen, m_InsideRectangle, inAngle, 90.0f);
            g.DrawArc(m_OutsidePen, m_OutsideRectangle, outAngle, 90.0f);

            lock (this)
            {
                m_HasFrame = true;
                m_Frames[frameNumber] = newFrame;
            }
        }
        #endregion

        #region Frame Pointer support
        private int GetPreviousFrame(int frameNumber)
        {
            while (m_Frames[frameNumber] == null)
            {
                frameNumber--;
                if (frameNumber < 0)
                    frameNumber += NUM_FRAMES;
            }
            return frameNumber;
        }

        private int GetNextFrame(int frameNumber)
        {
            while (m_Frames[frameNumber] == null)
            {
                frameNumber++;
                if (frameNumber >= NUM_FRAMES)
                    frameNumber -= NUM_FRAMES;
            }
            return frameNumber;
        }
        #endregion

        #region Pen manipulation
        private void CreatePens()
        {
            m_OutsidePen = new Pen(Color.FromArgb(19, 66, 107), 3.0f);
            m_OutsideRectangle = new Rectangle(5, 5, 100, 100);

            m_InsidePen = new Pen(Color.FromArgb(249, 201, 34), 3.0f);
            m_InsideRectangle = new Rectangle(15, 15, 80, 80);
        }

        private void DestroyPens()
        {
            m_OutsidePen.Dispose();
            m_OutsidePen = null;

            m_InsidePen.Dispose();
            m_InsidePen = null;
        }
        #endregion

        #region Fields
        private bool m_HasFrame;
        private Image[] m_Frames;
        private Image m_Ball;
        private Task m_Generator;
        private int m_RecentFrame;

        private Pen m_OutsidePen;
        private Pen m_InsidePen;
        private Rectangle m_OutsideRectangle;
        private Rectangle m_InsideRectangle;
        #endregion
    }
}
