/*
 * Runs the cabin scripts inside a Scene. Obj and Cube create objects carrying the given
 * components. Frames runs frames and returns what the GUI drew as lines such as "button: Ok" or
 * "label: ...". Click presses a drawn button by its caption, and StandIn.TakeEvents drains
 * recorded effects such as level loads, quits and destroyed objects. Each test sets the scripts'
 * Inspector fields and runs a first frame before any trigger entry or click. It then drives the
 * scripts through entries and answers and checks the counters, positions and events they leave
 * behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The cabin part, run as the host joins its scripts: objects, Inspector fields, frames,
// trigger entries and clicks.
public class CabinTests : Scene
{
    // Someone walks into the trigger.
    static void Enter(GameObject trigger) => trigger.SendMessage("OnTriggerEnter", Cube("walker", Vector3.zero).collider);

    // Answers page by page: each answer must be on the page shown before it is clicked.
    static void Answer(params string[] answers)
    {
        // Frames is called once per answer, so each click acts on the page drawn after the
        // previous answer.
        foreach (string answer in answers)
        {
            // Contains searches the whole frame output, because the answer button can share the
            // page with labels, boxes and other buttons.
            Assert.Contains("button: " + answer, Frames());
            Click(answer);
        }
    }

    [Fact]
    public void MenuLoadsTheModesQuitsAndOpensTheSecondMenuUntilBack()
    {
        // No Frames call separates the five clicks that follow, so all of them act on the main
        // menu page drawn here.
        Obj("start", typeof(menu));
        Frames();
        foreach (string button in new[] { "Casual mode part 1", "Casual mode part 2", "Realistic mode", "Northwind mode", "Exit" })
            Click(button);
        // TakeEvents empties the event list, so the later check sees only the loads made from the
        // second menu.
        Assert.Equal(new[] { "loaded level 1", "loaded level 114", "loaded level 203", "loaded level 230", "quit" }, StandIn.TakeEvents());
        // Coming soon replaces the main menu with a page that holds exactly the three buttons
        // checked next.
        Click("Coming soon");
        Assert.Equal(new[] { "button: Terracts mode", "button: Drive mode", "button: back" }, Frames());
        Click("Terracts mode");
        Click("Drive mode");
        Assert.Equal(new[] { "loaded level 190", "loaded level 54" }, StandIn.TakeEvents());
        // back brings back the page whose box is titled Main menu.
        Click("back");
        Assert.Contains("box: Main menu", Frames());
    }

    [Fact]
    public void PauseStopsTimeUntilContinueAndLeavesItRunningForMenuAndRestart()
    {
        Obj("pause", typeof(pause4));
        // The level loaded first is the current level when restart is clicked, and the final event
        // list shows restart loading level 5 again.
        Application.LoadLevel(5);
        StandIn.TakeEvents();
        // Escape is held for one frame and then released, so each call is a single key press, and
        // the lines drawn on that frame are returned.
        List<string> PressEscape()
        {
            StandIn.Hold("escape");
            List<string> drawn = Frames();
            StandIn.Release("escape");
            return drawn;
        }
        Assert.Contains("box: Menu", PressEscape());
        Assert.Equal(0f, Time.timeScale);
        Click("Continue");
        Assert.Equal(1f, Time.timeScale);
        // Continue unfreezes time and also closes the menu, because nothing at all is drawn
        // afterwards.
        Assert.Empty(Frames());
        PressEscape();
        Click("restart");
        // Restart and Menu both leave timeScale at 1, so the level they load does not start frozen
        // at the 0 the menu set.
        Assert.Equal(1f, Time.timeScale);
        PressEscape();
        Click("Menu");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(new[] { "loaded level 5", "loaded level 0" }, StandIn.TakeEvents());
    }

    [Fact]
    public void LockCursorLocksDisableHidesTheLockButtonsAndShowKeepsTheCursorShown()
    {
        Obj("player", typeof(lockcursor), typeof(show));
        // The cursor is hidden before the first frame, and the check after Frames shows the show
        // script turning it back on.
        Screen.showCursor = false;
        // The lock-cursor GUI draws its Lock Cursor button ten times in one frame.
        Assert.Equal(10, Frames().Count(line => line == "button: Lock Cursor"));
        Assert.True(Screen.showCursor);
        // The second argument of Click picks a button by its occurrence on the page, here the
        // tenth of the ten identical buttons.
        Click("Lock Cursor", 10);
        Assert.True(Screen.lockCursor);
        Click("disable [lockcursor] UI");
        // With the UI disabled, the page holds only the button that enables it again.
        Assert.Equal(new[] { "button: enable [lockcursor] UI" }, Frames());
        Click("enable [lockcursor] UI");
        Assert.Contains("button: Lock Cursor", Frames());
        // The cursor is hidden again after the UI returns, and it shows again on the next frame,
        // so show restores it on every frame and not only once.
        Screen.showCursor = false;
        Frames();
        Assert.True(Screen.showCursor);
    }

    [Theory]
    [InlineData(typeof(easynext), null)]
    [InlineData(typeof(nextgui), "Ok")]
    [InlineData(typeof(extranext), "next")]
    [InlineData(typeof(doorcount), "Ok")]
    [InlineData(typeof(nextsay), "Ok")]
    public void LevelExitLoadsItsLevel(Type exit, string button)
    {
        GameObject door = Obj("door", exit);
        Component script = door.GetComponent(exit);
        ((dynamic)script).level = 7;
        // This doorcount gets a completed count of 60, while the counters test gives one a count
        // of 59 and expects nothing drawn.
        if (script is doorcount count) count.completed = 60;
        if (script is nextsay say)
        {
            // nextsay reads quest progress from the object in questbox, and it needs inprogress3
            // at 100, the value the stewardess errand reaches on its last page.
            say.questbox = Obj("stewardess", typeof(quest));
            say.questbox.GetComponent<quest>().inprogress3 = 100;
        }
        Frames();
        Enter(door);
        // An exit that asks a question must not load on entry alone, so the event list must be
        // empty before the answer; easynext has no button and loads on entry.
        if (button != null)
        {
            Assert.Empty(StandIn.TakeEvents());
            Answer(button);
        }
        Assert.Equal(new[] { "loaded level 7" }, StandIn.TakeEvents());
    }

    [Fact]
    public void CountersShortOfTheirThresholdsShowNothing()
    {
        // Each counter is one below the value its script reaches elsewhere in this class:
        // modificationpoints 999 against 1000, complete2 3499 against 3500, completed 59 against
        // 60, inprogress3 99 against 100 and finish 200 against 300.
        GameObject player = Obj("player", typeof(modification), typeof(quest2));
        player.GetComponent<modification>().modificationpoints = 999;
        player.GetComponent<quest2>().complete2 = 3499;
        Obj("door", typeof(doorcount)).GetComponent<doorcount>().completed = 59;
        finished pilot = Obj("pilot", typeof(finished)).GetComponent<finished>();
        pilot.player = player;
        pilot.finish = 200;
        GameObject stewardess = Obj("stewardess", typeof(quest));
        stewardess.GetComponent<quest>().inprogress3 = 99;
        GameObject exit = Obj("exit", typeof(nextsay));
        exit.GetComponent<nextsay>().questbox = stewardess;
        Frames();
        Enter(exit);
        // Only the nextsay exit is entered, yet the whole frame must be empty, so none of these
        // scripts draws anything on its own while below its value.
        Assert.Empty(Frames());
    }

    [Fact]
    public void StewardessErrandRunsFromRequestToPilotCabin()
    {
        GameObject stewardess = Obj("stewardess", typeof(quest));
        quest errand = stewardess.GetComponent<quest>();
        errand.pillowsobject = Cube("pillows", Vector3.zero);
        errand.pillowstoplace = Cube("pillowplace", new Vector3(4, 1, 2));
        pillowscount counter = Obj("pillowcounter", typeof(pillowscount)).GetComponent<pillowscount>();
        counter.questbox = stewardess;
        Frames();
        // The counter has found the quest component on its questbox object during the first frame.
        Assert.Same(errand, counter.st);
        Enter(stewardess);
        Assert.Contains("label: " + errand.text1, Frames());
        Click("Ok");
        // Ok on the first page sets inprogress1 to 100.
        Assert.Equal(100, errand.inprogress1);
        // complete1 is set directly, which makes the next entry open the second page.
        errand.complete1 = 100;
        Enter(stewardess);
        Assert.Contains("label: " + errand.text2, Frames());
        Click("Ok");
        // Ok on the second page moves the pillows onto the pillowplace cube.
        Assert.Equal(new Vector3(4, 1, 2), errand.pillowsobject.transform.position);
        errand.complete2 = 100;
        // Once complete2 reaches 100, the third page appears on the next frame without an entry;
        // close hides it, and a later entry shows it again.
        Assert.Contains("label: " + errand.text3, Frames());
        Click("close");
        Assert.Empty(Frames());
        Enter(stewardess);
        Assert.Contains("label: " + errand.text3, Frames());
        Click("Ok");
        Enter(stewardess);
        Assert.Contains("label: " + errand.text4, Frames());
        Click("Ok");
        // Ok on the fourth page sets inprogress3 to 100, the value nextsay needs to offer its
        // exit.
        Assert.Equal(100, errand.inprogress3);
        // The thanks script is added only now and draws a page that is answered with Not at all,
        // after which nothing is drawn.
        Obj("thanks", typeof(fhf));
        Answer("Not at all");
        Assert.Empty(Frames());
    }

    [Fact]
    public void TerroristQuestBriefsThenMovesTheTrashThenLoadsTheNextLevel()
    {
        quest2 hunt = Obj("player", typeof(quest2)).GetComponent<quest2>();
        hunt.atexture = new Texture { name = "terrorist" };
        hunt.trashtobuy = Cube("trash", Vector3.zero);
        hunt.trashtoplace = Cube("compartment", new Vector3(0, 2, 5));
        Frames();
        // The quest object is its own trigger, so entries go to the same object that holds quest2.
        Enter(hunt.gameObject);
        // The brief is drawn as a texture and recognised by the name set on it.
        Assert.Contains("texture: terrorist", Frames());
        Click("Ok");
        // Ok on the brief sets inprogress to 100, the value banditchat waits for before it talks.
        Assert.Equal(100, hunt.inprogress);
        hunt.complete1 = 100;
        Enter(hunt.gameObject);
        Assert.Contains("label: Dear, please, can you clean up in the compartment", Frames());
        Click("Ok");
        // Ok on the second page moves trash onto the compartment cube at (0, 2, 5).
        Assert.Equal(new Vector3(0, 2, 5), hunt.trashtobuy.transform.position);
        // With complete2 at 3500, the next level button appears without another entry; the
        // counters test shows that 3499 draws nothing.
        hunt.complete2 = 3500;
        Answer("next level");
        Assert.Equal(new[] { "loaded level 16" }, StandIn.TakeEvents());
    }

    [Fact]
    public void BirthdayTalkRunsFivePagesOnTheDialogueCamera()
    {
        dialogue1 talk = Obj("father", typeof(dialogue1)).GetComponent<dialogue1>();
        talk.dialoguecam = Obj("dialoguecam", typeof(Camera)).GetComponent<Camera>();
        talk.gamecam = Obj("gamecam", typeof(Camera)).GetComponent<Camera>();
        // The dialogue camera starts off, so the swap that happens on entry can be seen.
        talk.dialoguecam.enabled = false;
        Frames();
        Enter(talk.gameObject);
        Assert.True(talk.dialoguecam.enabled && !talk.gamecam.enabled);
        // The first page is answered on its own, and a new entry is needed to reach the remaining
        // four pages.
        Answer("Not really");
        Enter(talk.gameObject);
        Answer("Where is my gift ?", "ok.", "I love you too.", "Ok");
        Assert.True(talk.gamecam.enabled && !talk.dialoguecam.enabled);
        Assert.Empty(Frames());
        // An entry after the talk has ended leaves the game camera on, so the talk runs only once.
        Enter(talk.gameObject);
        Assert.True(talk.gamecam.enabled && !talk.dialoguecam.enabled);
    }

    [Theory]
    [InlineData(typeof(dialogue2), "Yes|This is awful|I will go|maybe|Ok", "destroyed zombie", null)]
    [InlineData(typeof(dialogue3), "Hey !|ok|No|=)|Ok", "destroyed zombie", "label: Go to the classroom")]
    [InlineData(typeof(dialogue4), "Hello !|yes|Noooooo !|c|Ok", "loaded level 12|destroyed zombie", null)]
    public void ZombieTalkEndsWithTheZombieGoneTheCountersRaisedAndTheCamerasBack(Type kind, string answers, string events, string followUp)
    {
        // The player carries lockcursor and quest2 because each talk writes to both of them: able
        // is 0 while the talk runs and 100 after it, and complete1 ends at 100.
        GameObject player = Obj("player", typeof(lockcursor), typeof(quest2));
        pilotcount pilot = Obj("pilot", typeof(pilotcount)).GetComponent<pilotcount>();
        Camera gamecam = Obj("gamecam", typeof(Camera)).GetComponent<Camera>();
        Camera dial = Obj("dial", typeof(Camera)).GetComponent<Camera>();
        dial.enabled = false;
        Component talk = Obj("talk", kind).GetComponent(kind);
        // dynamic sets the same-named Inspector fields on three unrelated script types.
        dynamic inspector = talk;
        inspector.pilot = pilot.gameObject;
        inspector.player = player;
        inspector.zombie = Obj("zombie");
        inspector.gamecam = gamecam;
        inspector.dial = dial;
        if (talk is dialogue4 exam) exam.level = 12;
        Frames();
        Enter(talk.gameObject);
        Assert.Equal(0, player.GetComponent<lockcursor>().able);
        Assert.True(dial.enabled && !gamecam.enabled);
        // The five answers are separated by bars; the first is answered alone and the rest after a
        // second entry, as in the birthday talk.
        string[] pages = answers.Split('|');
        Answer(pages[0]);
        Enter(talk.gameObject);
        Answer(pages.Skip(1).ToArray());
        // dialogue4 loads its level before the zombie is destroyed, and the other two talks only
        // destroy it.
        Assert.Equal(events.Split('|'), StandIn.TakeEvents());
        Assert.Equal(100, pilot.finished);
        Assert.Equal(100, player.GetComponent<quest2>().complete1);
        Assert.Equal(100, player.GetComponent<lockcursor>().able);
        Assert.True(gamecam.enabled && !dial.enabled);
        // dialogue3 leaves a label telling the player where to go after the talk.
        if (followUp != null) Assert.Contains(followUp, Frames());
        // An entry after the talk has ended neither takes the cursor nor switches the cameras
        // again.
        Enter(talk.gameObject);
        Assert.Equal(100, player.GetComponent<lockcursor>().able);
        Assert.True(gamecam.enabled && !dial.enabled);
    }

    [Theory]
    [InlineData(typeof(banditchat), 0)]
    [InlineData(typeof(banditchat2), 100)]
    public void BanditTalkEndsWithTheBanditGoneAndTheQuestAdvanced(Type kind, int finishedRaise)
    {
        GameObject player = Obj("player", typeof(lockcursor), typeof(quest2));
        pilotcount pilot = Obj("pilot", typeof(pilotcount)).GetComponent<pilotcount>();
        Component talk = Obj("talk", kind).GetComponent(kind);
        ((dynamic)talk).player = player;
        ((dynamic)talk).zombie = Obj("bandit");
        if (talk is banditchat2 reporting) reporting.pilot = pilot.gameObject;
        Frames();
        // banditchat does not open while quest2.inprogress is below 100, so an entry before it is
        // raised draws no Bandit box.
        if (talk is banditchat)
        {
            Enter(talk.gameObject);
            Assert.DoesNotContain("box: Bandit", Frames());
            player.GetComponent<quest2>().inprogress = 100;
        }
        Enter(talk.gameObject);
        Enter(talk.gameObject);
        Assert.Equal(0, player.GetComponent<lockcursor>().able);
        // The first page is answered alone, and a new entry opens the remaining four.
        Answer("You go with me");
        Enter(talk.gameObject);
        Answer("???", "Coke ?", "Stand up", "Ok");
        Assert.Equal(new[] { "destroyed bandit" }, StandIn.TakeEvents());
        Assert.Equal(100, player.GetComponent<quest2>().complete1);
        Enter(talk.gameObject);
        Assert.Equal(100, player.GetComponent<lockcursor>().able);
        // Only banditchat2, which is given the pilot, raises finished, to 100; banditchat leaves
        // it at 0.
        Assert.Equal(finishedRaise, pilot.finished);
    }

    [Theory]
    [InlineData(typeof(dwarfchat), "Really ?|I am a girl|why ?|Hey !|Ok", 0)]
    [InlineData(typeof(dwarfchat2), "Nice joke.|Jo|yes.|What ?|Ok", 5)]
    [InlineData(typeof(zombiechat1), "Mike|I am a boy|Maybe|yes|Ok", 0)]
    [InlineData(typeof(zombiechat2), "stewardess|Nice place|Dwarfs|yes|Ok", 0)]
    [InlineData(typeof(zombiechat3), "Really ?|Thanks.|Dwarfs|yes|Ok", 0)]
    [InlineData(typeof(zombiechat4), "Really ?|Thanks.|Dwarfs|yes|Ok", 2)]
    public void KingTalkRunsFivePagesOnceAndLoadsItsLevelOnItsPage(Type kind, string answers, int loadingPage)
    {
        lockcursor cursor = Obj("player", typeof(lockcursor)).GetComponent<lockcursor>();
        Component talk = Obj("king", kind).GetComponent(kind);
        ((dynamic)talk).quadra = cursor.gameObject;
        if (talk is dwarfchat2 dwarf) dwarf.level = 9;
        if (talk is zombiechat4 zombie) zombie.level = 9;
        Frames();
        Enter(talk.gameObject);
        Assert.Equal(0, cursor.able);
        string[] pages = answers.Split('|');
        List<int> loadingPages = new List<int>();
        // An entry follows each answer and the events are drained, so loadingPages records the
        // answer after which level 9 loaded. For example, zombiechat4 loads after answer 2.
        // SingleOrDefault gives 0 when nothing loaded, which matches the rows marked 0, and it
        // throws if the level loaded more than once.
        for (int page = 1; page <= pages.Length; page++)
        {
            Answer(pages[page - 1]);
            Enter(talk.gameObject);
            if (StandIn.TakeEvents().Contains("loaded level 9")) loadingPages.Add(page);
        }
        Assert.Equal(loadingPage, loadingPages.SingleOrDefault());
        Assert.Equal(100, cursor.able);
        // The first answer is not offered again, so the talk runs once.
        Assert.DoesNotContain("button: " + pages[0], Frames());
    }

    [Theory]
    [InlineData("Be honest", 1, "norm")]
    [InlineData("Fix", 4, "prison")]
    public void MechanicsChoiceShowsItsScreensMovesItsObjectAndGivesTheCursorBack(string choice, int firstScreen, string moved)
    {
        lockcursor cursor = Obj("player", typeof(lockcursor)).GetComponent<lockcursor>();
        mec1 mechanic = Obj("mechanic", typeof(mec1)).GetComponent<mec1>();
        // The screens are named screen1 to screen6 so that the check can read back which picture
        // each tv shows.
        Texture Picture(int n) => new Texture { name = "screen" + n };
        mechanic.quadra = cursor.gameObject;
        mechanic.bumpMap1 = Picture(1);
        mechanic.bumpMap2 = Picture(2);
        mechanic.bumpMap3 = Picture(3);
        mechanic.bumpMap4 = Picture(4);
        mechanic.bumpMap5 = Picture(5);
        mechanic.bumpMap6 = Picture(6);
        GameObject[] tvs = { mechanic.tv1 = Cube("tv1", Vector3.zero), mechanic.tv2 = Cube("tv2", Vector3.zero), mechanic.tv3 = Cube("tv3", Vector3.zero) };
        mechanic.norm = Cube("norm", Vector3.zero);
        mechanic.prison = Cube("prison", Vector3.zero);
        mechanic.normposition = Cube("normposition", new Vector3(1, 0, 0));
        mechanic.prisonposition = Cube("prisonposition", new Vector3(2, 0, 0));
        Frames();
        Enter(mechanic.gameObject);
        Assert.Equal(0, cursor.able);
        // The choice picks the pictures: Be honest puts screens 1 to 3 on tv1 to tv3, and Fix puts
        // screens 4 to 6.
        Answer(choice);
        Assert.Equal(Enumerable.Range(firstScreen, 3).Select(n => "screen" + n), tvs.Select(tv => tv.renderer.material.mainTexture.name));
        // The chosen object moves to the cube whose name is its own name plus position, and the
        // other object stays at the origin.
        Assert.Equal(GameObject.Find(moved + "position").transform.position, GameObject.Find(moved).transform.position);
        Assert.Equal(Vector3.zero, (moved == "norm" ? mechanic.prison : mechanic.norm).transform.position);
        Enter(mechanic.gameObject);
        Answer("ok");
        Assert.Equal(100, cursor.able);
    }

    [Theory]
    [InlineData("Zombies", 2)]
    [InlineData("Dwarfs", 3)]
    public void CateringStocksFeedsRewardsAndSendsThePlayerToTheChosenCabinOnce(string cabin, int cabinX)
    {
        GameObject player = Obj("player", typeof(modification));
        modification shop = player.GetComponent<modification>();
        shop.player = player;
        shop.playerpos2 = Cube("zombiecabin", new Vector3(2, 0, 0));
        shop.playerpos3 = Cube("dwarfcabin", new Vector3(3, 0, 0));
        finished pilot = Obj("pilot", typeof(finished)).GetComponent<finished>();
        pilot.player = player;
        inventory stock = Obj("inventory", typeof(inventory)).GetComponent<inventory>();
        fridge food = Obj("fridge", typeof(fridge)).GetComponent<fridge>();
        food.inventor = stock.gameObject;
        passenger[] guests = new passenger[3];
        // Reflection fills the fridge fields pass1 to pass3 with the passengers and pass11, pass22
        // and pass33 with their seat cubes at z 1, 2 and 3.
        for (int n = 1; n <= 3; n++)
        {
            guests[n - 1] = Obj("passenger" + n, typeof(passenger)).GetComponent<passenger>();
            guests[n - 1].inventor = stock.gameObject;
            guests[n - 1].ho = pilot.gameObject;
            typeof(fridge).GetField("pass" + n).SetValue(food, guests[n - 1].gameObject);
            typeof(fridge).GetField("pass" + n + n).SetValue(food, Cube("seat" + n, new Vector3(0, 0, n)));
        }
        Frames();
        Enter(food.gameObject);
        Answer("take");
        Assert.Equal(new[] { 100, 100, 59 }, new[] { stock.amount1, stock.amount2, stock.amount3 });
        // take seats each passenger on its own seat cube.
        Assert.Equal(new[] { 1f, 2f, 3f }, guests.Select(guest => guest.transform.position.z));
        void Give(passenger guest, string gift)
        {
            Enter(guest.gameObject);
            Answer(gift);
        }
        Give(guests[0], "give cola");
        Give(guests[0], "give meal");
        Enter(guests[0].gameObject);
        // A passenger who has already received cola and a meal offers no more give buttons, only
        // close.
        Assert.DoesNotContain(Frames(), line => line.StartsWith("button: give"));
        Click("close");
        Give(guests[1], "give cola");
        // The three gifts leave amount1 at 100, take 10 from amount2 and take 1 from amount3.
        Assert.Equal(new[] { 100, 90, 58 }, new[] { stock.amount1, stock.amount2, stock.amount3 });
        Assert.Equal(300, pilot.finish);
        // With finish at 300 the pilot offers Thanks, which sets modificationpoints to 1000 and is
        // not offered again.
        Answer("Thanks");
        Assert.Equal(1000, shop.modificationpoints);
        Assert.DoesNotContain("button: Thanks", Frames());
        // Mod. Menu and then a cabin button move the player onto that cabin's cube, and after that
        // the menu button is no longer offered.
        Answer("Mod. Menu", cabin);
        Assert.Equal(new Vector3(cabinX, 0, 0), player.transform.position);
        Assert.DoesNotContain("button: Mod. Menu", Frames());
    }

    [Fact]
    public void PassengerOffersOnlyTheGiftsTheStockHoldsTenOf()
    {
        inventory stock = Obj("inventory", typeof(inventory)).GetComponent<inventory>();
        // With amount2 at 9 and amount3 at 10, only give meal is offered, so a gift appears only
        // when its stock holds ten.
        stock.amount2 = 9;
        stock.amount3 = 10;
        passenger guest = Obj("passenger", typeof(passenger)).GetComponent<passenger>();
        guest.inventor = stock.gameObject;
        guest.ho = Obj("pilot", typeof(finished));
        guest.ho.GetComponent<finished>().player = Obj("player", typeof(modification));
        Frames();
        Enter(guest.gameObject);
        Assert.Equal(new[] { "button: close", "button: give meal" }, Frames().Where(line => line.StartsWith("button")));
    }

    [Fact]
    public void ChestHandsOverWhatItShowsOnceAndEquipUsesTheSword()
    {
        inventory2 bag = Obj("inventory", typeof(inventory2)).GetComponent<inventory2>();
        bag.objecttobuy = Cube("sword", Vector3.zero);
        bag.wheretoplace = Cube("hand", new Vector3(1, 1, 0));
        chest box = Obj("chest", typeof(chest)).GetComponent<chest>();
        box.inventor = bag.gameObject;
        Frames();
        Enter(box.gameObject);
        // The chest lists each item with the count it holds.
        Assert.Equal(new[] { "label: sword : 1", "label: coal : 1", "label: crystal : 5" }, Frames().Where(line => line.StartsWith("label")));
        // Each of the three take buttons is clicked twice, picked by occurrence. The bag ends with
        // exactly the amounts shown, so a second take adds nothing.
        for (int round = 0; round < 2; round++)
            for (int n = 1; n <= 3; n++)
                Click("take", n);
        Assert.Equal(new[] { 1, 1, 5 }, new[] { bag.amount1, bag.amount2, bag.amount3 });
        // The chest's crystal count drops to 0 once the crystals have been handed over.
        Assert.Contains("label: crystal : 0", Frames());
        // equip moves the sword onto the hand cube, uses up amount1 and then disappears.
        Answer("equip");
        Assert.Equal(new Vector3(1, 1, 0), bag.objecttobuy.transform.position);
        Assert.Equal(0, bag.amount1);
        Assert.DoesNotContain("button: equip", Frames());
    }

    [Theory]
    [InlineData(typeof(study1), true)]
    [InlineData(typeof(study2), true)]
    [InlineData(typeof(study10), false)]
    [InlineData(typeof(study11), false)]
    [InlineData(typeof(study12), false)]
    [InlineData(typeof(study13), true)]
    [InlineData(typeof(study14), true)]
    [InlineData(typeof(study15), true)]
    [InlineData(typeof(study16), true)]
    [InlineData(typeof(study17), true)]
    [InlineData(typeof(study18), true)]
    [InlineData(typeof(study19), true)]
    [InlineData(typeof(study20), true)]
    [InlineData(typeof(study21), true)]
    public void BriefingHidesOnCloseOrStays(Type briefing, bool closes)
    {
        GameObject pilot = Obj("pilot", briefing);
        // study2 draws nothing until its trigger is entered, while the other briefings draw on
        // their first frame.
        if (briefing == typeof(study2))
        {
            Assert.Empty(Frames());
            Enter(pilot);
        }
        List<string> shown = Frames();
        Assert.Contains(shown, line => line.StartsWith("label: "));
        Assert.Equal(closes, shown.Contains("button: close"));
        Click("close");
        // Briefings with a close button draw nothing after it is clicked, and study10 to study12,
        // which have no close button, keep drawing.
        Assert.Equal(!closes, Frames().Any());
    }

    [Fact]
    public void EachScoreEntryAddsOnePoint()
    {
        hit points = Obj("player", typeof(hit)).GetComponent<hit>();
        GameObject target = Obj("target", typeof(score));
        target.GetComponent<score>().player = points.gameObject;
        Frames();
        // Three entries into the same target give three points, one per entry, with nothing
        // stopping repeats.
        Enter(target);
        Enter(target);
        Enter(target);
        Assert.Equal(3, points.score);
    }

    [Theory]
    [InlineData("Player", true)]
    [InlineData("Untagged", false)]
    public void GearTriggerPlaysTheWheelsClipForThePlayerOnly(string tag, bool plays)
    {
        GameObject gear = Obj("gear", typeof(airplanetrigger), typeof(Animation));
        gear.GetComponent<airplanetrigger>().wheels = new AnimationClip { name = "wheels" };
        GameObject plane = Cube("plane", Vector3.zero);
        plane.tag = tag;
        Frames();
        // The gear reacts only to a collider tagged Player, and for any other tag the Animation is
        // left with no clip, so clip?.name is null.
        gear.SendMessage("OnTriggerEnter", plane.collider);
        Assert.Equal(plays, gear.animation.isPlaying);
        Assert.Equal(plays ? "wheels" : null, gear.animation.clip?.name);
    }

    [Theory]
    [InlineData("3", "14", "-15", 3, 14, -15)]
    [InlineData("gold", "", "7 stars", -1, -1, -1)]
    public void AchievementNumbersComeFromTheirTextsOrAreMinusOne(string name, string grayIcon, string colorIcon, int number, int inactive, int active)
    {
        // Namei, InactiveIconi and ActiveIconi turn Name, GrayIcon and ColorIcon into integers.
        // "-15" becomes -15, and text that is not a whole number, such as "gold", an empty string
        // or "7 stars", gives -1.
        mbsAchievement achievement = new mbsAchievement { Name = name, GrayIcon = grayIcon, ColorIcon = colorIcon };
        Assert.Equal(new[] { number, inactive, active }, new[] { achievement.Namei(), achievement.InactiveIconi(), achievement.ActiveIconi() });
    }
}
