/*
 * Drives the kitchen levels 3, 4 and 5 with simulated taps, drags and animation events, then
 * checks what they leave behind: the static AppController flags and counters, Animator triggers,
 * and the calls logged by the Engine. Each test builds its scene inside a Load callback and
 * captures the pieces it later asserts on in locals or fields. Syrup builds the level 5 syrup
 * scene once for the two syrup tests, and Shown reads back which sprite a display ended up with.
 * Counters such as ingrediantsOnTableComplete are set directly to skip the steps that would raise
 * them.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The making steps: crockery, animated taps, table, bowl and machine, syrup, and the scene start.
/// </summary>
public class KitchenTests : GameTest
{
	/// <summary>
	/// The choice made in level 3 must survive a Load into level 4, so it can only travel through
	/// the static AppController.crockeryName, not through a scene object.
	/// </summary>
	[Fact]
	public void ChosenCrockeryShowsInTheLaterScene()
	{
		Animator cupboard = null;
		CrockeryDoorTap plateDoor = null;
		Load(3, () =>
		{
			cupboard = Animated("Cupboard");
			// The door is a child of the cupboard, and the trigger is expected on that parent's
			// Animator, which is why the triggers are read from cupboard.
			plateDoor = Add<CrockeryDoorTap>("PlateDoor", 0, 0, cupboard.transform);
			plateDoor.crockery = "Plate";
			plateDoor.triggerName = "PlateOut";
		});
		Tap(plateDoor);
		Assert.Equal("Plate", AppController.crockeryName);
		Assert.Equal(new[] { "PlateOut" }, cupboard.triggers);

		// isEating is set beforehand so the last assertion can show that starting level 4 clears
		// it.
		AppController.isEating = true;
		PlateGobletManager crockery = null;
		Load(4, () =>
		{
			crockery = new GameObject("Crockery").AddComponent<PlateGobletManager>();
			crockery.plate = new GameObject("Plate");
			crockery.goblet = new GameObject("Goblet");
			// Both start hidden, so after the extra frame only the one matching crockeryName,
			// Plate, is expected to be active.
			crockery.plate.SetActive(false);
			crockery.goblet.SetActive(false);
		});
		Engine.Frame();
		Assert.True(crockery.plate.active);
		Assert.False(crockery.goblet.active);
		Assert.False(AppController.isEating);
	}

	[Fact]
	public void DoorAndItemTapsPlayTheirAnimationsOncePerTouch()
	{
		Animator door = null, shelf = null;
		ItemTap jar = null;
		// DoorTap gets no trigger name here, so the expected DoorOpen trigger comes from the
		// component itself.
		Load(3, () =>
		{
			door = Animated("Door");
			Add<DoorTap>("Handle", 0, 0, door.transform);
			shelf = Animated("Shelf");
			jar = Add<ItemTap>("Jar", 2, 0, shelf.transform);
			jar.triggerName = "JarDown";
		});
		// Two Began touches on the handle must still give a single DoorOpen. The sound count of 2
		// is one for the door and one for the jar.
		Touch(0, 0);
		Touch(0, 0);
		Engine.Frame();
		Tap(jar);
		Assert.Equal(new[] { "DoorOpen" }, door.triggers);
		Assert.Equal(new[] { "JarDown" }, shelf.triggers);
		Assert.Equal(2, Sent("playSound(0, False)"));
	}

	[Fact]
	public void IngredientsDraggedOntoTheTableCount()
	{
		IngrediantPlacement milk = null;
		SpriteRenderer onTable = null;
		GameObject next = null;
		Load(3, () =>
		{
			onTable = Thing("MilkOnTable", 3, 0).GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
			// The copy starts at alpha 0.5, so the later check that alpha reached at least 1 shows
			// that the drop made it opaque.
			onTable.color = new Color(1, 1, 1, 0.5f);
			onTable.gameObject.SetActive(false);
			milk = Add<IngrediantPlacement>("Milk", -3, 0);
			milk.tableItem = onTable.gameObject;
			next = Hidden("Next");
			new GameObject("Check").AddComponent<CheckGameOverScene>().nextBtn = next;
		});
		// Pressing on the milk at (-3, 0) shows its table copy. Releasing at (0, 0), away from the
		// copy at (3, 0), must send the milk back to x = -3 and hide the copy again.
		Touch(-3, 0);
		Assert.True(onTable.gameObject.active);
		Touch(0, 0, TouchPhase.Moved);
		Touch(0, 0, TouchPhase.Ended);
		Engine.Frame();
		Assert.Equal(-3, milk.transform.position.x);
		Assert.False(onTable.gameObject.active);

		// Preset to 7 so this single drop is the last one needed: the test expects the next button
		// to appear right after it.
		AppController.ingrediantsOnTableComplete = 7;
		Drag(milk, 3, 0);
		Assert.True(onTable.color.a >= 1);
		Assert.False(milk.gameObject.active);
		Assert.True(next.active);
	}

	[Fact]
	public void ItemsGoIntoTheBowlAndTheMachineBlends()
	{
		TableItemTap sugar = null, vanilla = null;
		SpriteRenderer can = null;
		Animator machine = null;
		MachineTap start = null;
		SceneOver scene = null;
		Load(4, () =>
		{
			GameObject bowl = Thing("Bowl", 0, -1);
			GameObject bowlItems = new GameObject("BowlItems");
			sugar = Add<TableItemTap>("Sugar", -3, 1);
			sugar.bowl = bowl;
			sugar.bowlItem = Hidden("SugarInBowl", bowlItems.transform);
			// Vanilla gets a Flavours parent because a flavour drop is expected to hide that whole
			// parent, as the assertion on vanilla.transform.parent shows.
			vanilla = Add<TableItemTap>("Vanilla", 3, 1, new GameObject("Flavours").transform);
			vanilla.bowl = bowl;
			vanilla.bowlItem = Hidden("VanillaInBowl", bowlItems.transform);
			vanilla.isFlavor = true;
			vanilla.flavorName = "Vanilla";
			can = new GameObject("Can").AddComponent<SpriteRenderer>();
			vanilla.mixedFlavor = can.gameObject;
			vanilla.mixedFlavorSprite = new Sprite();
			machine = Animated("Machine");
			// The start button is nested Start, Lid, Machine, and its Blend trigger is expected on
			// the machine's Animator two levels up.
			start = Add<MachineTap>("Start", 2, -2, new GameObject("Lid").transform);
			start.transform.parent.parent = machine.transform;
			start.bowlItems = bowlItems;
			scene = machine.gameObject.AddComponent<SceneOver>();
			scene.btnNext = Hidden("Next");
			scene.blendSound = new AudioClip();
			scene.blendSound.name = "Blend";
			machine.gameObject.AddComponent<AudioSource>();
		});
		// Both drags end on the bowl at (0, -1). The count of 2 afterwards shows that each drop
		// adds one to ingrediantsInBowlComplete, starting from the cleared value 0.
		Drag(sugar, 0, -1);
		Assert.True(sugar.bowlItem.active);
		Assert.False(sugar.gameObject.active);
		Drag(vanilla, 0, -1);
		Assert.True(vanilla.bowlItem.active);
		Assert.Equal("Vanilla", AppController.flavorName);
		Assert.Same(vanilla.mixedFlavorSprite, can.sprite);
		Assert.False(vanilla.transform.parent.gameObject.active);
		Assert.Equal(2, AppController.ingrediantsInBowlComplete);

		// The button is tapped twice, yet only one Blend trigger is expected, so the machine
		// starts once.
		Tap(start);
		Tap(start);
		Assert.False(start.bowlItems.active);
		Assert.Equal(new[] { "Blend" }, machine.triggers);
		// The four animation events are sent directly instead of coming from clips. Together they
		// must show the next button, play the Blend clip and then stop it, and vibrate exactly
		// once.
		foreach (string animationEvent in new[] { "SceneEnd", "BlendSound", "StopBlend", "Blend" })
			machine.gameObject.SendMessage(animationEvent);
		Assert.True(scene.btnNext.active);
		Assert.Equal(new[] { "Blend", "Stop" }, scene.audio.played);
		Assert.Equal(1, Sent("Vibrate"));
	}

	[Fact]
	public void BowlCallsTheFlavourAtEightAndTheMachineAtTenTheTableShowsNextAtEight()
	{
		Animator flavour = null, machine = null;
		GameObject next = null;
		Load(4, () =>
		{
			flavour = Animated("Flavour");
			machine = Animated("Machine");
			IngerdiantsInBowlCheck bowl = new GameObject("Bowl").AddComponent<IngerdiantsInBowlCheck>();
			bowl.flavor = flavour.gameObject;
			bowl.machine = new GameObject("Body");
			// The bowl's machine field holds the child Body, and the MachineIn trigger is expected
			// on the parent Animator.
			bowl.machine.transform.parent = machine.transform;
			next = Hidden("Next");
			new GameObject("Table").AddComponent<CheckGameOverScene>().nextBtn = next;
		});
		Engine.Frame();
		// Both counters are set together, so a single frame tests both components at the same
		// value.
		AppController.ingrediantsInBowlComplete = AppController.ingrediantsOnTableComplete = 7;
		Engine.Frame();
		Assert.Empty(flavour.triggers);
		Assert.False(next.active);
		AppController.ingrediantsInBowlComplete = AppController.ingrediantsOnTableComplete = 8;
		// Two frames follow each change, leaving room for any reaction that takes an extra frame
		// to show.
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(new[] { "FlavorIn" }, flavour.triggers);
		Assert.True(next.active);
		// At 8 the machine must still be quiet; only the later value of 10 fires MachineIn.
		Assert.Empty(machine.triggers);
		AppController.ingrediantsInBowlComplete = 10;
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(new[] { "MachineIn" }, machine.triggers);
	}

	/// <summary>
	/// These are the pieces of the syrup scene, filled in by Syrup's Load callback and read by the
	/// two syrup tests.
	/// </summary>
	Animator pot;
	WaterTap water;
	FlavorTap flavor;
	LidTap lid;
	ChangeFlavor syrup;

	/// <summary>
	/// Builds level 5 with three pot taps under one Animator and a ChangeFlavor. Every public
	/// Sprite or AudioClip field gets an object named after the field, so assertions can compare
	/// played clips and shown sprites with field names such as redB or stoveSound. GameObject
	/// fields get fresh objects.
	/// </summary>
	void Syrup()
	{
		Load(5, () =>
		{
			pot = Animated("Pot");
			water = Add<WaterTap>("Water", -3, 0, pot.transform);
			water.triggerName = "Water";
			flavor = Add<FlavorTap>("Flavor", 0, 0, pot.transform);
			flavor.triggerName = "Flavor";
			lid = Add<LidTap>("Lid", 3, 0, pot.transform);
			lid.triggerName = "Lid";
			syrup = Animated("Bottle").gameObject.AddComponent<ChangeFlavor>();
			syrup.gameObject.AddComponent<AudioSource>();
			foreach (FieldInfo field in typeof(ChangeFlavor).GetFields())
			{
				if (field.FieldType == typeof(Sprite) || field.FieldType == typeof(AudioClip))
				{
					Object named = field.FieldType == typeof(Sprite) ? new Sprite() : new AudioClip();
					named.name = field.Name;
					field.SetValue(syrup, named);
				}
				else if (field.FieldType == typeof(GameObject))
					field.SetValue(syrup, new GameObject(field.Name));
			}
			// The next button starts hidden so the tests can see exactly when a Reset shows it.
			syrup.nextButton.SetActive(false);
			// These four displays need renderers, because Reset puts its sprites on them and Shown
			// reads them back.
			foreach (GameObject shown in new[] { syrup.flavoredBottle, syrup.flavoredSyrup, syrup.droplet1, syrup.droplet2 })
				shown.AddComponent<SpriteRenderer>();
		});
	}

	string Shown(GameObject display)
	{
		// Throws a NullReferenceException if no sprite was ever set on the display.
		return (display.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite.name;
	}

	[Fact]
	public void WaterFlavourAndLidMakeASyrupAndResetBringsTheNext()
	{
		// One full round: three taps, then the animation events that finish it. Reset must clear
		// the three flags, put the redB, redS and redD sprites on the displays, and fire Next on
		// the bottle.
		Syrup();
		Tap(water);
		Tap(flavor);
		Tap(lid);
		Assert.Equal(new[] { "Water", "Flavor", "Lid" }, pot.triggers);
		Assert.True(AppController.water && AppController.flavor && AppController.lid);
		// One sound call per gate tap, three in all.
		Assert.Equal(3, Sent("playSound(0, False)"));
		foreach (string animationEvent in new[] { "StoveSound", "DipSound", "StopSound", "Reset" })
			syrup.gameObject.SendMessage(animationEvent);
		// StopSound is expected to log Stop on the AudioSource rather than play a clip.
		Assert.Equal(new[] { "stoveSound", "dipSound", "Stop" }, syrup.audio.played);
		Assert.False(AppController.water || AppController.flavor || AppController.lid);
		Assert.Equal(new[] { "redB", "redS", "redD", "redD" }, new[] { Shown(syrup.flavoredBottle), Shown(syrup.flavoredSyrup), Shown(syrup.droplet1), Shown(syrup.droplet2) });
		Assert.Equal(new[] { "Next" }, (syrup.GetComponent(typeof(Animator)) as Animator).triggers);
	}

	[Fact]
	public void EachGateTakesOneTapASyrupAndTheFourthResetEnds()
	{
		// Repeated taps on a gate count once, and Reset reopens the gates. The first Reset shows
		// red, the next two show pinkB and vanillaB, and the fourth fires End and shows the next
		// button.
		Syrup();
		foreach (Component tap in new Component[] { water, water, flavor, flavor, lid, lid })
			Tap(tap);
		Assert.Equal(new[] { "Water", "Flavor", "Lid" }, pot.triggers);
		syrup.gameObject.SendMessage("Reset");
		// After Reset the water gate accepts a tap again, which gives the pot a fourth trigger.
		Tap(water);
		Assert.Equal(4, pot.triggers.Count);

		foreach (string flavour in new[] { "pinkB", "vanillaB" })
		{
			syrup.gameObject.SendMessage("Reset");
			Assert.Equal(flavour, Shown(syrup.flavoredBottle));
			Assert.False(syrup.nextButton.active);
		}
		syrup.gameObject.SendMessage("Reset");
		Assert.True(syrup.nextButton.active);
		Assert.Equal(new[] { "Next", "Next", "Next", "End" }, (syrup.GetComponent(typeof(Animator)) as Animator).triggers);
	}

	[Fact]
	public void SceneStartClearsTheFlagsAndFixesTheView()
	{
		AppController.isDialogue = AppController.isEating = AppController.isDone = true;
		AppController.decorationArray.Add(new GameObject("Cherry"));
		AppController.previousBarNo = 2;
		Load(5, () =>
		{
			cam.AddComponent<bgMultiRes>();
			new GameObject("Reset").AddComponent<Reset>();
		});
		Engine.Frame();
		Assert.False(AppController.isDialogue || AppController.isEating || AppController.isDone);
		Assert.Equal(0, AppController.decorationArray.length);
		Assert.Equal(-1, AppController.previousBarNo);
		Assert.Equal(10f / 6f, Camera.main.aspect);
	}
}
