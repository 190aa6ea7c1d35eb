/*
 * Builds a graph-generation program's button screen on top of a layer of drawing objects over a
 * drawing window. ABCObjects keeps two lists, plain objects and UI elements; drawRect paints any
 * region by copying the window's buffer and then drawing every visible object that meets the
 * region, UI elements last. ABCButtons takes over GraphABC's mouse-down and mouse-up hooks and
 * keeps the handlers it replaced so it can pass on events it does not use; a press is tied to
 * whichever UI element is under the pointer. Button holds ten buttons, three layouts chosen by
 * Describe.N_Window (1 for the first window, 2 for the main window, 3 for the help window) and
 * click handlers that change shared Describe state. Main has to run InitializeApplication before
 * CreateButtons, because the object lists, the window and the mouse hooks must exist before any
 * button is built or clicked.
 */
namespace Draw {
    public class DrawMarkerAttribute : System.Attribute {
        public DrawMarkerAttribute() {
        }
    }
}

namespace Draw_implementation______ {
    /// <summary>
    /// The Reset methods and static constructors in these marker-tagged classes have empty bodies,
    /// so calling them changes nothing.
    /// </summary>
    [DrawImplementationAttribute()]
    public class Draw_implementation______ {
        public static void ResetDrawImplementation() {
        }
        static Draw_implementation______() {
        }
    }
    public class DrawImplementationAttribute : System.Attribute {
        public DrawImplementationAttribute() {
        }
    }
}

namespace Events {
    [EventsAttribute()]
    public class Events {
        public static void ResetEventsModule() {
        }
        static Events() {
        }
    }
    public class EventsAttribute : System.Attribute {
        public EventsAttribute() {
        }
    }
}

namespace Events_implementation______ {
    [EventsImplementationAttribute()]
    public class Events_implementation______ {
        public static void ResetEventsImplementation() {
        }
        static Events_implementation______() {
        }
    }
    public class EventsImplementationAttribute : System.Attribute {
        public EventsImplementationAttribute() {
        }
    }
}

namespace ABCObjects {
    [CanvasObjectsAttribute()]
    public class ABCObjects {
        /// <summary>
        /// Objects is assigned in __InitModule as a wrapper over ObjectList, and it stays null
        /// until that runs.
        /// </summary>
        public static ObjectsABCArray Objects;
        public static void InitializeObjects() {
        }
        /// <summary>
        /// Walks UiElementList from the last entry to the first and returns the first element whose
        /// PtInside accepts the point, so when elements overlap the one added most recently wins.
        /// It returns null when the list is empty or nothing is hit.
        /// </summary>
        public static UIElementABC UIElementUnderPoint(int x, int y) {
            UIElementABC result = null;
            UIElementABC element;
            for (int index = ABCObjects_implementation______.ABCObjects_implementation______.UiElementList.Count - 1; index >= 0; index--) {
                element = ((UIElementABC)(ABCObjects_implementation______.ABCObjects_implementation______.UiElementList[index]));
                if (element.PtInside(x, y)) {
                    result = element;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Repaints the whole window, from (0,0) to WindowWidth by WindowHeight, through drawRect;
        /// __InitModule installs it as GraphABC's redraw procedure.
        /// </summary>
        public static void RedrawObjects() {
            ABCObjects_implementation______.ABCObjects_implementation______.drawRect(new System.Drawing.Rectangle(0, 0, GraphABC.GraphABC.WindowWidth(), GraphABC.GraphABC.WindowHeight()));
        }
        static ABCObjects() {
        }
    }
    public class CanvasObjectsAttribute : System.Attribute {
        public CanvasObjectsAttribute() {
        }
    }
}

namespace ABCObjects_implementation______ {
    [ObjectsImplementationAttribute()]
    public class ABCObjects_implementation______ {
        /// <summary>
        /// Objects in ObjectList are painted first in drawRect and elements in UiElementList after
        /// them, so UI elements always land on top of plain objects in the same area.
        /// </summary>
        public static System.Collections.ArrayList ObjectList;
        public static System.Collections.ArrayList UiElementList;
        public static bool __LockDrawingObjects;
        /// <summary>
        /// A scratch bitmap the size of the primary screen, created once in __InitModule and drawn
        /// into by every drawRect call.
        /// </summary>
        public static System.Drawing.Bitmap tempbmp;
        public static void ResetObjectsModule() {
        }
        /// <summary>
        /// Composites one window region offscreen and then copies it to the window in a single
        /// DrawImage call, holding the GraphABC graphics lock for the whole time.
        /// </summary>
        public static void drawRect(System.Drawing.Rectangle r) {
            GraphABC.GraphABC.LockGraphics();
            // Negative X or Y is raised to 0, and a width or height of zero or less becomes 1; for
            // example (-5, 10, 0, 20) turns into (0, 10, 1, 20). Raising X does not shorten the
            // width.
            if ((r.X < 0)) r.X = 0;
            if ((r.Width <= 0)) r.Width = 1;
            if ((r.Y < 0)) r.Y = 0;
            if ((r.Height <= 0)) r.Height = 1;
            System.Drawing.Rectangle sourceRect;
            System.Drawing.Rectangle targetRect;
            System.Drawing.Bitmap buffer = GraphABC.GraphABC.GraphBufferBitmap();
            // The source rectangle is r in window coordinates, and the target is the same size
            // placed at the bitmap's origin, so everything below is drawn relative to r's top-left
            // corner.
            sourceRect = new System.Drawing.Rectangle(r.Left, r.Top, (r.Right - r.Left), (r.Bottom - r.Top));
            targetRect = new System.Drawing.Rectangle(0, 0, (r.Right - r.Left), (r.Bottom - r.Top));
            System.Drawing.Bitmap view = GraphABCHelper.GraphABCHelper.GetView(tempbmp, targetRect);
            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(view);
            // Copies the window's smoothing mode so shapes drawn offscreen look the same as shapes
            // drawn on the window directly.
            graphics.SmoothingMode = GraphABC.GraphABC.GraphWindowGraphics().SmoothingMode;
            ABCObjects.ObjectABC obj;
            System.Drawing.Bitmap bufferView = GraphABCHelper.GraphABCHelper.GetView(buffer, sourceRect);
            // The buffer's pixels under r are laid down first so the background shows beneath the
            // objects.
            graphics.DrawImageUnscaled(bufferView, 0, 0);
            bufferView.Dispose();
            // Objects are drawn in list order, so later ones cover earlier ones. Each is offset by
            // r's corner: an object at Left 120 in a region starting at 100 is drawn at x 20 in
            // the view.
            for (int index = 0; index < ObjectList.Count; index++) {
                obj = ((ABCObjects.ObjectABC)(ObjectList[index]));
                if (obj.Visible && obj.IntersectRect(r))
                    obj.Draw((obj.Left - r.Left), (obj.Top - r.Top), graphics);
            }
            ABCObjects.ObjectABC element;
            // UI elements are drawn after all plain objects, in their own list order.
            for (int index = 0; index < UiElementList.Count; index++) {
                element = ((ABCObjects.ObjectABC)(UiElementList[index]));
                if (element.Visible && element.IntersectRect(r))
                    element.Draw((element.Left - r.Left), (element.Top - r.Top), graphics);
            }
            // The finished view goes back to the window at r's original corner, and the bitmap,
            // the Graphics object and the lock are then released.
            GraphABC.GraphABC.GraphWindowGraphics().DrawImage(view, r.Left, r.Top);
            view.Dispose();
            graphics.Dispose();
            GraphABC.GraphABC.UnLockGraphics();
        }
        public static void InitializeObjectsModule() {
            __InitModule();
        }
        /// <summary>
        /// Creates both lists, the Objects wrapper and the screen-sized scratch bitmap, sets the
        /// window title and installs the redraw hook. Until this runs, both lists are null, so
        /// drawRect and UIElementUnderPoint cannot be used.
        /// </summary>
        public static void __InitModule() {
            ObjectList = new System.Collections.ArrayList();
            UiElementList = new System.Collections.ArrayList();
            ABCObjects.ABCObjects.Objects = new ABCObjects.ObjectsABCArray(ObjectList);
            tempbmp = new System.Drawing.Bitmap(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height);
            GraphABC.GraphABC.SetWindowTitle("ABC Objects");
            GraphABC.GraphABC.RedrawProc = new System.Action(ABCRedrawProc);
        }
        public static void ABCRedrawProc() {
            ABCObjects.ABCObjects.RedrawObjects();
        }
        static ABCObjects_implementation______() {
        }
    }
    public class ObjectsImplementationAttribute : System.Attribute {
        public ObjectsImplementationAttribute() {
        }
    }
}

namespace ABCButtons {
    [ButtonsAttribute()]
    public partial class ABCButtons {
        public static void ResetButtonsModule() {
        }
        static ABCButtons() {
        }
    }
    public class ButtonsAttribute : System.Attribute {
        public ButtonsAttribute() {
        }
    }
}

namespace ABCButtons_implementation______ {
    [ButtonsImplementationAttribute()]
    public class ABCButtons_implementation______ {
        /// <summary>
        /// __pressedButton holds the button under the pointer from a left press until the next
        /// release; the two Old fields keep the hooks that were in place before this module
        /// installed its own.
        /// </summary>
        public static ABCButtons.ButtonABC __pressedButton;
        public static MouseProc OldOnMouseDown;
        public static MouseProc OldOnMouseUp;
        public static void ResetButtonsImplementation() {
        }
        public static void InitializeButtonsModule() {
            __InitModule();
        }
        /// <summary>
        /// The existing GraphABC hooks are saved before being replaced, so handlers installed
        /// earlier still get the events the buttons do not consume.
        /// </summary>
        public static void __InitModule() {
            __pressedButton = null;
            OldOnMouseDown = GraphABC.GraphABC.OnMouseDown;
            OldOnMouseUp = GraphABC.GraphABC.OnMouseUp;
            GraphABC.GraphABC.OnMouseDown = ButtonsMouseDown;
            GraphABC.GraphABC.OnMouseUp = ButtonsMouseUp;
        }
        public static void FinalizeButtonsModule() {
            ABCButtons.ABCButtons.__FinalizeModule__();
        }
        public static void ButtonsMouseDown(int x, int y, int mb) {
            // Only mouse button 1 updates the pressed button; the hit element is cast to
            // ButtonABC. When a button is hit it is shifted by (1,1) as press feedback, and
            // otherwise the event goes on to the saved handler.
            if ((mb == 1)) __pressedButton = ((ABCButtons.ButtonABC)(ABCObjects.ABCObjects.UIElementUnderPoint(x, y)));
            if ((__pressedButton != null)) __pressedButton.MoveOn(1, 1); else if (OldOnMouseDown != null) OldOnMouseDown(x, y, mb);
        }
        /// <summary>
        /// Moves the pressed button back by (-1,-1), then hit-tests the release point again. A
        /// click fires only if the release lands on a button, and that can be a different button
        /// from the one pressed. OnClick runs before OnClickExt. When no press was recorded the
        /// body does nothing, and the saved mouse-up handler is not called.
        /// </summary>
        public static void ButtonsMouseUp(int x, int y, int mb) {
            ABCButtons.ButtonABC button;
            if ((__pressedButton != null)) {
                __pressedButton.MoveOn(-1, -1);
                __pressedButton = null;
                button = ((ABCButtons.ButtonABC)(ABCObjects.ABCObjects.UIElementUnderPoint(x, y)));
                if ((button != null) && (button.OnClick != null)) button.OnClick();
                if ((button != null) && (button.OnClickExt != null)) button.OnClickExt(button);
                if ((button == null) && (OldOnMouseUp != null)) OldOnMouseUp(x, y, mb);
            }
        }
        static ABCButtons_implementation______() {
        }
    }
    public class ButtonsImplementationAttribute : System.Attribute {
        public ButtonsImplementationAttribute() {
        }
    }
}

namespace Button {
    [ButtonScreenAttribute()]
    public class Button {
        /// <summary>
        /// All ten buttons are created in Project_Altalix.CreateButtons and stay null before that.
        /// </summary>
        public static ABCButtons.ButtonABC GenerateButton;
        public static ABCButtons.ButtonABC IncreaseDifficultyButton;
        public static ABCButtons.ButtonABC IncreaseCountButton;
        public static ABCButtons.ButtonABC DecreaseDifficultyButton;
        public static ABCButtons.ButtonABC DecreaseCountButton;
        public static ABCButtons.ButtonABC HelpButton;
        public static ABCButtons.ButtonABC BackButton;
        public static ABCButtons.ButtonABC ShowWayButton;
        public static ABCButtons.ButtonABC ManyWaysButton;
        public static ABCButtons.ButtonABC FileWayButton;
        public static void InitializeButtonScreen() {
        }
        /// <summary>
        /// Lays out the first window and sets N_Window to 1, first saving the old value into
        /// Prev_N_Window unless it was already 1. Generate spans 458 by 100 at the top. The
        /// increase and decrease buttons sit in 224-wide cells in two columns at x 10 and 245 and
        /// two rows at y 115 and 220. The two toggles sit at y 400, Help is at y 470, and Back and
        /// ShowWay are hidden.
        /// </summary>
        public static void ButtonPosition1() {
            if ((Describe.Describe.N_Window != 1)) Describe.Describe.Prev_N_Window = Describe.Describe.N_Window;
            Describe.Describe.N_Window = 1;
            GenerateButton.Visible = true;
            IncreaseDifficultyButton.Visible = true;
            IncreaseCountButton.Visible = true;
            DecreaseCountButton.Visible = true;
            DecreaseDifficultyButton.Visible = true;
            HelpButton.Visible = true;
            ShowWayButton.Visible = false;
            ManyWaysButton.Visible = true;
            FileWayButton.Visible = true;
            ManyWaysButton.Redraw();
            FileWayButton.Redraw();
            // The Generate caption is switched between this text and the one set in
            // ButtonPosition2 depending on which layout is active.
            GenerateButton.Text = "Сгенерировать";
            GenerateButton.Height = 100;
            GenerateButton.Width = 458;
            GenerateButton.Position = new System.Drawing.Point(10, 10);
            IncreaseDifficultyButton.Height = 100;
            IncreaseDifficultyButton.Width = 224;
            IncreaseDifficultyButton.Position = new System.Drawing.Point(10, 115);
            IncreaseCountButton.Height = 100;
            IncreaseCountButton.Width = 224;
            IncreaseCountButton.Position = new System.Drawing.Point(10, 220);
            DecreaseDifficultyButton.Height = 100;
            DecreaseDifficultyButton.Width = 224;
            DecreaseDifficultyButton.Position = new System.Drawing.Point(245, 115);
            DecreaseCountButton.Height = 100;
            DecreaseCountButton.Width = 224;
            DecreaseCountButton.Position = new System.Drawing.Point(245, 220);
            HelpButton.Height = 100;
            HelpButton.Width = 458;
            HelpButton.Position = new System.Drawing.Point(10, 470);
            BackButton.Height = 50;
            BackButton.Width = 249;
            BackButton.Position = new System.Drawing.Point(0, 0);
            BackButton.Visible = false;
            ShowWayButton.Height = 100;
            ShowWayButton.Width = 100;
            ShowWayButton.Position = new System.Drawing.Point(0, 0);
            BackButton.Visible = false;
            ManyWaysButton.Height = 50;
            ManyWaysButton.Width = 235;
            ManyWaysButton.Position = new System.Drawing.Point(243, 400);
            FileWayButton.Height = 50;
            FileWayButton.Width = 235;
            FileWayButton.Position = new System.Drawing.Point(2, 400);
        }
        /// <summary>
        /// Does nothing while the help window is open. Graph size comes from the difficulty: width
        /// is 6 + dif % 2 and height is 2 + dif, so dif 1 gives 7 by 3, dif 2 gives 6 by 4 and dif
        /// 5 gives 7 by 7. The first line of Setting\Condition.txt is read into Describe.s before
        /// any graph is built.
        /// </summary>
        public static void b1_OnClick() {
            int iteration;
            int count;
            if ((Describe.Describe.N_Window != 3)) {
                Describe.Describe.GraphWidth = (6 + (Describe.Describe.dif % 2));
                Describe.Describe.GraphHeight = (2 + Describe.Describe.dif);
                Describe.Describe.WayError = false;
                PABCSystem.PABCSystem.Assign(Describe.Describe.f1, "Setting\\Condition.txt");
                PABCSystem.PABCSystem.Reset(Describe.Describe.f1);
                PABCSystem.PABCSystem.Readln(Describe.Describe.f1, ref Describe.Describe.s);
                PABCSystem.PABCSystem.Close(Describe.Describe.f1);
                // The count is taken once, so each click generates, draws and saves
                // Describe.generation graphs in a row, from 1 to 10.
                count = Describe.Describe.generation;
                for (iteration = 1; iteration <= count; iteration++) {
                    Describe.Describe.SecondVertex = false;
                    BackButton.Visible = false;
                    if ((Describe.Describe.N_Window != 2)) Describe.Describe.Prev_N_Window = Describe.Describe.N_Window;
                    Describe.Describe.N_Window = 2;
                    Draw.Draw.MainWindow();
                    // Repeats until SecondVertex is still true at the end of a pass. In one-way
                    // mode a single pass always ends the loop. In two-way mode FindVertex can
                    // clear the flag, and continue then regenerates the whole graph, its values
                    // and its path.
                    while ((Describe.Describe.SecondVertex != true)) {
                        Describe.Describe.SecondVertex = true;
                        Generate.Generate.GenerateGraph();
                        GraphABC.GraphABC.Font().Size = 12;
                        if ((Describe.Describe.FileWay == false)) Generate.Generate.GenerateRightWay(); else Generate.Generate.WayFromFile();
                        // When a path read from a file is rejected, the message stays on screen
                        // for 15 seconds and then a generated path replaces it, so generation
                        // still finishes.
                        if ((Describe.Describe.WayError == true)) {
                            GraphABC.GraphABC.Font().Size = 18;
                            GraphABC.GraphABC.TextOut(10, 300, "Заданный вами путь некорректен, исправьте его в файле и попробуйте еще раз");
                            GraphABC.GraphABC.TextOut(10, 350, "Или отключите копирование пути из файла нажав \"Путь из файла\" ");
                            GraphABC.GraphABC.TextOut(10, 400, "Через 15 секунд сгенерируется новый путь");
                            PABCSystem.PABCSystem.Sleep(15000);
                            Draw.Draw.MainWindow();
                            Generate.Generate.GenerateRightWay();
                        }
                        Generate.Generate.GenerateGraphVal();
                        if ((Describe.Describe.ManyWays == false)) {
                            // In one-way mode the second path is emptied, so later steps treat it
                            // as having no vertices.
                            System.Array.Resize(ref Describe.Describe.Second_way, 0);
                        }
                        else {
                            Generate.Generate.FindVertex();
                            if ((Describe.Describe.SecondVertex != true)) {
                                continue;
                            }
                            Generate.Generate.GenerateSecondWay();
                        }
                    }
                    // The values are checked against the path, then corrected, then checked again,
                    // before anything is drawn.
                    Generate.Generate.ValWayCheck();
                    Generate.Generate.CorrectGraphVal();
                    Generate.Generate.ValWayCheck();
                    PABCSystem.PABCSystem.Sleep(1000);
                    Draw.Draw.DrawGraph();
                    Draw.Draw.WriteWay();
                    Draw.Draw.Textout2();
                    // Switches to the main-window layout after drawing and then makes sure Help is
                    // visible; a file name is chosen before the graph and path files are written,
                    // so each of the generated graphs is saved on its own.
                    ButtonPosition2();
                    HelpButton.Visible = true;
                    SaveGraph.SaveGraph.NextNameFile();
                    SaveGraph.SaveGraph.DrawGraphFile();
                    SaveGraph.SaveGraph.WayFile();
                }
            }
        }

        /// <summary>
        /// Lays out the main window and sets N_Window to 2. The five controls in the top row are
        /// 194 by 50 at x 3, 204, 403, 602 and 801, about 199 apart; from left to right they are
        /// generate, increase difficulty, decrease difficulty, increase count and decrease count.
        /// Help is at (508, 660), and Back is placed at (742, 660) but kept hidden.
        /// </summary>
        public static void ButtonPosition2() {
            if ((Describe.Describe.N_Window != 2)) Describe.Describe.Prev_N_Window = Describe.Describe.N_Window;
            Describe.Describe.N_Window = 2;
            GenerateButton.Visible = true;
            IncreaseDifficultyButton.Visible = true;
            IncreaseCountButton.Visible = true;
            DecreaseCountButton.Visible = true;
            DecreaseDifficultyButton.Visible = true;
            HelpButton.Visible = true;
            BackButton.Visible = false;
            ShowWayButton.Visible = true;
            ManyWaysButton.Visible = true;
            ManyWaysButton.Redraw();
            FileWayButton.Visible = true;
            FileWayButton.Redraw();
            GenerateButton.Text = "Сгенерировать еще";
            GenerateButton.Height = 50;
            GenerateButton.Width = 194;
            GenerateButton.Position = new System.Drawing.Point(3, 0);
            IncreaseDifficultyButton.Height = 50;
            IncreaseDifficultyButton.Width = 194;
            IncreaseDifficultyButton.Position = new System.Drawing.Point(204, 0);
            IncreaseCountButton.Height = 50;
            IncreaseCountButton.Width = 194;
            IncreaseCountButton.Position = new System.Drawing.Point(602, 0);
            DecreaseDifficultyButton.Height = 50;
            DecreaseDifficultyButton.Width = 194;
            DecreaseDifficultyButton.Position = new System.Drawing.Point(403, 0);
            DecreaseCountButton.Height = 50;
            DecreaseCountButton.Width = 194;
            DecreaseCountButton.Position = new System.Drawing.Point(801, 0);
            HelpButton.Height = 50;
            HelpButton.Width = 249;
            HelpButton.Position = new System.Drawing.Point(508, 660);
            BackButton.Height = 50;
            BackButton.Width = 249;
            BackButton.Position = new System.Drawing.Point(742, 660);
            ShowWayButton.Height = 50;
            ShowWayButton.Width = 239;
            // ShowWay's x depends on Back's width: 513 + 249 = 762. Resizing Back moves ShowWay
            // too.
            ShowWayButton.Position = new System.Drawing.Point((513 + BackButton.Width), 660);
            ManyWaysButton.Height = 50;
            ManyWaysButton.Width = 244;
            ManyWaysButton.Position = new System.Drawing.Point(750, 90);
            FileWayButton.Height = 50;
            FileWayButton.Width = 244;
            FileWayButton.Position = new System.Drawing.Point(750, 145);
        }

        /// <summary>
        /// Raises the difficulty by one, up to a cap of 5, and redraws the text for whichever
        /// window is showing. The graph size is only recomputed on the next Generate click.
        /// </summary>
        public static void b2_1_OnClick() {
            if ((Describe.Describe.N_Window != 3)) {
                if ((Describe.Describe.dif < 5)) Describe.Describe.dif = (Describe.Describe.dif + 1);
                if ((Describe.Describe.N_Window == 1)) Draw.Draw.Textout1();
                if ((Describe.Describe.N_Window == 2)) Draw.Draw.Textout2();
            }
        }
        /// <summary>
        /// Keeps the number of graphs per click between 1 and 10, in the same way as the difficulty
        /// buttons.
        /// </summary>
        public static void b3_1_OnClick() {
            if ((Describe.Describe.N_Window != 3)) {
                if ((Describe.Describe.generation < 10)) Describe.Describe.generation = (Describe.Describe.generation + 1);
                if ((Describe.Describe.N_Window == 1)) Draw.Draw.Textout1();
                if ((Describe.Describe.N_Window == 2)) Draw.Draw.Textout2();
            }
        }
        /// <summary>
        /// Lowers the difficulty by one, down to a floor of 1, and refreshes the same text.
        /// </summary>
        public static void b2_2_OnClick() {
            if ((Describe.Describe.N_Window != 3)) {
                if ((Describe.Describe.dif > 1)) Describe.Describe.dif = (Describe.Describe.dif - 1);
                if ((Describe.Describe.N_Window == 1)) Draw.Draw.Textout1();
                if ((Describe.Describe.N_Window == 2)) Draw.Draw.Textout2();
            }
        }
        /// <summary>
        /// Lowers the count by one, down to a floor of 1.
        /// </summary>
        public static void b3_2_OnClick() {
            if ((Describe.Describe.N_Window != 3)) {
                if ((Describe.Describe.generation > 1)) Describe.Describe.generation = (Describe.Describe.generation - 1);
                if ((Describe.Describe.N_Window == 1)) Draw.Draw.Textout1();
                if ((Describe.Describe.N_Window == 2)) Draw.Draw.Textout2();
            }
        }
        /// <summary>
        /// Saves the current window as the previous one, switches to 3, draws the help screen and
        /// shows Back; the Back button then uses Prev_N_Window to return.
        /// </summary>
        public static void b4_OnClick() {
            if ((Describe.Describe.N_Window != 3)) {
                if ((Describe.Describe.N_Window != 3)) Describe.Describe.Prev_N_Window = Describe.Describe.N_Window;
                Describe.Describe.N_Window = 3;
                Draw.Draw.HelpWindow();
                BackButton.Visible = true;
                ButtonPosition3();
            }
        }

        /// <summary>
        /// Hides every button except Back, which ButtonPosition3 itself never shows, and places
        /// Back 3 pixels from the window's bottom-right corner. For a 1000 by 720 window, Back
        /// lands at (748, 672).
        /// </summary>
        public static void ButtonPosition3() {
            GenerateButton.Visible = false;
            IncreaseDifficultyButton.Visible = false;
            IncreaseCountButton.Visible = false;
            DecreaseCountButton.Visible = false;
            DecreaseDifficultyButton.Visible = false;
            HelpButton.Visible = false;
            ShowWayButton.Visible = false;
            ManyWaysButton.Visible = false;
            FileWayButton.Visible = false;
            BackButton.Height = 45;
            BackButton.Width = 249;
            BackButton.Position = new System.Drawing.Point((GraphABC.GraphABC.Window().Width - 3 - BackButton.Width), (GraphABC.GraphABC.Window().Height - 3 - BackButton.Height));
        }
        /// <summary>
        /// Acts only when the current window is neither 1 nor 2. It rebuilds the window saved in
        /// Prev_N_Window from the state already stored, without generating anything new; any other
        /// saved value leaves the screen as it is.
        /// </summary>
        public static void b5_OnClick() {
            if ((Describe.Describe.N_Window != 1) && (Describe.Describe.N_Window != 2)) {
                if ((Describe.Describe.Prev_N_Window == 1)) {
                    GraphABC.GraphABC.Window().Clear();
                    Draw.Draw.FirstWindow();
                    Draw.Draw.Textout1();
                    ButtonPosition1();
                }
                if ((Describe.Describe.Prev_N_Window == 2)) {
                    GraphABC.GraphABC.Window().Clear();
                    Draw.Draw.MainWindow();
                    Draw.Draw.Textout2();
                    Draw.Draw.DrawGraph();
                    Draw.Draw.WriteWay();
                    ButtonPosition2();
                }
            }
        }
        /// <summary>
        /// The caption itself holds the on/off state, so the string compared here has to match
        /// exactly the caption set at creation and in the else branch.
        /// </summary>
        public static void b6_OnClick() {
            if ((ShowWayButton.Text == "Показать Путь")) {
                ShowWayButton.Text = "Скрыть путь";
                Draw.Draw.DrawWay();
            }
            else {
                ShowWayButton.Text = "Показать Путь";
                Draw.Draw.CloseWay();
            }
        }
        /// <summary>
        /// Switches between one and two paths through the caption and sets Describe.ManyWays, which
        /// b1_OnClick reads to choose whether a second path is built.
        /// </summary>
        public static void b7_OnClick() {
            if ((ManyWaysButton.Text == "Один путь")) {
                ManyWaysButton.Text = "Два пути";
                Describe.Describe.ManyWays = true;
            }
            else {
                ManyWaysButton.Text = "Один путь";
                Describe.Describe.ManyWays = false;
            }
        }
        /// <summary>
        /// Sets Describe.FileWay, which makes b1_OnClick load the path from a file instead of
        /// generating one.
        /// </summary>
        public static void b8_OnClick() {
            if ((FileWayButton.Text == "Новый путь")) {
                FileWayButton.Text = "Путь из файла";
                Describe.Describe.FileWay = true;
            }
            else {
                FileWayButton.Text = "Новый путь";
                Describe.Describe.FileWay = false;
            }
        }
        static Button() {
        }
    }
    public class ButtonScreenAttribute : System.Attribute {
        public ButtonScreenAttribute() {
        }
    }
}

namespace Button_implementation______ {
    [ButtonScreenImplementationAttribute()]
    public class Button_implementation______ {
        public static void ResetButtonScreenImplementation() {
        }
        static Button_implementation______() {
        }
    }
    public class ButtonScreenImplementationAttribute : System.Attribute {
        public ButtonScreenImplementationAttribute() {
        }
    }
}

namespace Project_Altalix {
    [MainProgramAttribute()]
    public class Project_Altalix {
        /// <summary>
        /// Ensures InitializeApplication runs its module setup only once, however many times it is
        /// called.
        /// </summary>
        public static bool IsInitialized;
        public static void ResetMainProgram() {
        }
        /// <summary>
        /// Each handler below only forwards to the matching Button method; CreateButtons binds them
        /// to the buttons' OnClick.
        /// </summary>
        public static void GenerateButtonClickHandler() {
            Button.Button.b1_OnClick();
        }
        public static void IncreaseDifficultyClickHandler() {
            Button.Button.b2_1_OnClick();
        }
        public static void IncreaseCountClickHandler() {
            Button.Button.b3_1_OnClick();
        }
        public static void DecreaseDifficultyClickHandler() {
            Button.Button.b2_2_OnClick();
        }
        public static void DecreaseCountClickHandler() {
            Button.Button.b3_2_OnClick();
        }
        public static void HelpClickHandler() {
            Button.Button.b4_OnClick();
        }
        public static void BackClickHandler() {
            Button.Button.b5_OnClick();
        }
        public static void ShowWayClickHandler() {
            Button.Button.b6_OnClick();
        }
        public static void ManyWaysClickHandler() {
            Button.Button.b7_OnClick();
        }
        public static void FileWayClickHandler() {
            Button.Button.b8_OnClick();
        }
        /// <summary>
        /// The constructor arguments repeat the positions used by ButtonPosition1. Shared state is
        /// reset (dif 1 and generation 1, which gives a 7 by 3 graph, with both windows set to 1)
        /// before the first window, its text and its layout are drawn. The click handlers are
        /// attached last. The starting captions are the exact strings the toggle handlers compare
        /// against.
        /// </summary>
        public static void CreateButtons() {
            Button.Button.GenerateButton = new ABCButtons.ButtonABC(10, 10, 458, 100, "Сгенерировать", System.Drawing.Color.White);
            Button.Button.IncreaseDifficultyButton = new ABCButtons.ButtonABC(10, 115, 224, 100, "Увеличить сложность", GraphABC.GraphABC.RGB(255, 100, 100));
            Button.Button.IncreaseCountButton = new ABCButtons.ButtonABC(10, 220, 224, 100, "Увеличить Количество", GraphABC.GraphABC.RGB(255, 100, 100));
            Button.Button.DecreaseDifficultyButton = new ABCButtons.ButtonABC(245, 115, 224, 100, "Уменьшить сложность", GraphABC.GraphABC.RGB(100, 100, 255));
            Button.Button.DecreaseCountButton = new ABCButtons.ButtonABC(245, 220, 224, 100, "Уменьшить Количество", GraphABC.GraphABC.RGB(100, 100, 255));
            Button.Button.HelpButton = new ABCButtons.ButtonABC(10, 470, 458, 100, "Помощь", System.Drawing.Color.White);
            Button.Button.BackButton = new ABCButtons.ButtonABC(0, 0, 458, 100, "Назад", System.Drawing.Color.White);
            Button.Button.ShowWayButton = new ABCButtons.ButtonABC(0, 0, 100, 100, "Показать Путь", System.Drawing.Color.White);
            Button.Button.ManyWaysButton = new ABCButtons.ButtonABC(243, 400, 235, 50, "Один путь", System.Drawing.Color.White);
            Button.Button.FileWayButton = new ABCButtons.ButtonABC(2, 400, 235, 50, "Новый путь", System.Drawing.Color.White);
            Button.Button.BackButton.Visible = false;
            Button.Button.HelpButton.Visible = true;
            Button.Button.ShowWayButton.Visible = false;
            Describe.Describe.ManyWays = false;
            Describe.Describe.FileWay = false;
            Describe.Describe.WayError = false;
            Describe.Describe.SecondVertex = false;
            Describe.Describe.FileName = 1;
            Describe.Describe.FileSession = 1;
            Describe.Describe.N_Window = 1;
            Describe.Describe.Prev_N_Window = 1;
            Describe.Describe.dif = 1;
            Describe.Describe.generation = 1;
            Describe.Describe.GraphWidth = (6 + (Describe.Describe.dif % 2));
            Describe.Describe.GraphHeight = (2 + Describe.Describe.dif);
            Draw.Draw.FirstWindow();
            Draw.Draw.Textout1();
            Button.Button.ButtonPosition1();
            Button.Button.GenerateButton.OnClick = new System.Action(GenerateButtonClickHandler);
            Button.Button.IncreaseDifficultyButton.OnClick = new System.Action(IncreaseDifficultyClickHandler);
            Button.Button.IncreaseCountButton.OnClick = new System.Action(IncreaseCountClickHandler);
            Button.Button.DecreaseDifficultyButton.OnClick = new System.Action(DecreaseDifficultyClickHandler);
            Button.Button.DecreaseCountButton.OnClick = new System.Action(DecreaseCountClickHandler);
            Button.Button.HelpButton.OnClick = new System.Action(HelpClickHandler);
            Button.Button.BackButton.OnClick = new System.Action(BackClickHandler);
            Button.Button.ShowWayButton.OnClick = new System.Action(ShowWayClickHandler);
            Button.Button.ManyWaysButton.OnClick = new System.Action(ManyWaysClickHandler);
            Button.Button.FileWayButton.OnClick = new System.Action(FileWayClickHandler);
        }
        /// <summary>
        /// Sets the Russian locale and then starts the modules in a fixed order: the graphics
        /// window comes before the objects module, which sets its title and redraw hook, and that
        /// comes before the buttons module, which captures GraphABC's current mouse hooks.
        /// </summary>
        public static void InitializeApplication() {
            if ((!IsInitialized)) {
                IsInitialized = true;
                PABCSystem.PABCSystem.IsConsoleApplication = false;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
                PABCSystem_implementation______.PABCSystem_implementation______.InitializeModule();
                PABCExtensions_implementation______.PABCExtensions_implementation______.InitializeModule();
                __RedirectIOMode_implementation______.__RedirectIOMode_implementation______.InitializeModule();
                GraphABCHelper_implementation______.GraphABCHelper_implementation______.InitializeModule();
                GraphABC_implementation______.GraphABC_implementation______.InitializeModule();
                ABCObjects_implementation______.ABCObjects_implementation______.InitializeObjectsModule();
                ABCButtons_implementation______.ABCButtons_implementation______.InitializeButtonsModule();
            }
        }
        public static void ShutdownApplication() {
        }
        /// <summary>
        /// Returns once the buttons are created; after that the program reacts only through the
        /// installed mouse hooks and click handlers.
        /// </summary>
        public static void Main() {
            InitializeApplication();
            CreateButtons();
        }
        public Project_Altalix() {
        }
    }
    public class MainProgramAttribute : System.Attribute {
        public MainProgramAttribute() {
        }
    }
}

/// <summary>
/// Stores a namespace name and a count as given to its constructor, with no checking.
/// </summary>
public class NamespaceCountAttribute : System.Attribute {
    public string NamespaceName;
    public int count;
    public NamespaceCountAttribute(int namespaceCount, string namespaceName) {
        count = namespaceCount;
        NamespaceName = namespaceName;
    }
}

namespace GraphABC {
    public enum BrushStyleType : int {
        bsSolid = 0,
        bsClear = 1,
        bsHatch = 2,
        bsGradient = 3,
        bsNone = 4,
    }
    /// <summary>
    /// The values combine as bit flags: bold 1, italic 2, underline 4. For example, 1 | 4 = 5 is
    /// fsBoldUnderline, and 7 sets all three.
    /// </summary>
    public enum FontStyleType : int {
        fsNormal = 0,
        fsBold = 1,
        fsItalic = 2,
        fsBoldItalic = 3,
        fsUnderline = 4,
        fsBoldUnderline = 5,
        fsItalicUnderline = 6,
        fsBoldItalicUnderline = 7,
    }
}

namespace PABCSystem {
    /// <summary>
    /// An input and output contract with a read overload for each primitive type plus BigInteger,
    /// each filling a ref argument, together with line and lexeme reads and write methods for
    /// objects and raw pointers.
    /// </summary>
    public interface IOSystem {
        int peek();
        char read_symbol();
        void read(ref int x);
        void read(ref double x);
        void read(ref char x);
        void read(ref string x);
        void read(ref byte x);
        void read(ref sbyte x);
        void read(ref short x);
        void read(ref ushort x);
        void read(ref uint x);
        void read(ref long x);
        void read(ref ulong x);
        void read(ref float x);
        void read(ref bool x);
        void read(ref System.Numerics.BigInteger x);
        void readln();
        string ReadLine();
        string ReadLexem();
        void write(object obj);
        unsafe void write(void* p);
        void writeln();
    }
}
