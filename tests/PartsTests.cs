/*
 * Builds small scenes by handing Engine.Load a delegate that makes objects with the Levels
 * helpers, then drives them through Do with commands such as "press gaz", "wait 1", "hit car
 * truck" and "enter car Sinir". The checks cover car speed and crashes, the cameras and wall that
 * follow the chosen car, whether camera effects stay enabled, inventory equipping, and a viewport
 * sized from two corner objects. Statics such as Deneme.carSpeed and UIItemSlot.heldItem outlive a
 * scene, so tests set them or check them again by hand.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The parts that no level holds, on objects made the way the host makes them.
public class PartsTests : GameTest
{
	[Fact]
	public void PrototypeCarDrivesCoastsBrakesRecyclesTheRoadAndCrashesAtTopSpeed()
	{
		Deneme car = null;
		GameObject road = null;
		// The build is kept as a delegate so that the same scene can be loaded a second time at
		// the end, to show the static speed being reset.
		Action build = delegate
		{
			Levels.MainCamera().gameObject.AddComponent<CC_RadialBlur>();
			car = Levels.Obj("car").AddComponent<Deneme>();
			car.gameObject.AddComponent<AudioSource>();
			car.gazButton = Levels.Button("gaz", null);
			car.frenButton = Levels.Button("fren", null);
			car.yol = road = Levels.Obj("yol");
			car.GameOver = Levels.Obj("GameOver", null, false);
			car.ates = Levels.Obj("ates", null, false);
			car.SparkP = Levels.Obj("spark", car.gameObject);
			car.AICar = Levels.Obj("AI", null, true, 0, 5).transform;
			car.Siralama = Levels.Label("Siralama", null);
			Levels.Button("Sinir", null, true).tag = "Sinir";
			Find("Sinir").transform.position = new Vector3(0, 0, 300);
		};
		Engine.Load(build);
		Do("wait 0", "press gaz", "wait 1");
		// Starting from 10, one second of throttle gives 10 + 61 × 0.3 = 28.3, checked to one
		// decimal place.
		Assert.Equal(10 + 61 * 0.3f, Deneme.carSpeed, 1);
		Assert.Equal("1st /2", Text("Siralama"));
		Do("release gaz", "wait 0.5");
		// Half a second of coasting brings 28.3 down to 19.
		Assert.Equal(19, Deneme.carSpeed, 1);
		Do("press fren", "wait 0.1");
		// A tenth of a second of braking takes 7 × 1.3 = 9.1 off, leaving 9.9.
		Assert.Equal(19 - 7 * 1.3f, Deneme.carSpeed, 1);
		Do("wait 1");
		// After a further second of braking the car has stopped, so its z stays the same over the
		// next half second.
		float z = car.transform.position.z;
		Do("wait 0.5");
		Assert.Equal(z, car.transform.position.z);
		Do("release fren", "enter car Sinir");
		// Entering the Sinir trigger, placed at z 300, moves the road to z 298.
		Assert.Equal(298, road.transform.position.z);

		Truck();
		Do("hit car truck");
		// At the speed left after braking, hitting the truck does not end the race; at a speed of
		// 100 it does.
		Assert.Null(Find("GameOver"));
		Deneme.carSpeed = 100;
		Do("hit car truck");
		Assert.NotNull(Find("GameOver"));
		Assert.False(car.gazButton.collider.enabled);
		Assert.True(Exists("ates(Clone)"));
		Assert.True(Camera.main.GetComponent<CC_RadialBlur>().amount > 0);
		// The fire clone is gone again after 13.1 seconds.
		Do("wait 13.1");
		Assert.False(Exists("ates(Clone)"));
		Engine.Load(build);
		Do("wait 0");
		// Loading the scene again puts the static speed back to its starting value of 10.
		Assert.Equal(10, Deneme.carSpeed);
	}

	[Fact]
	public void FollowCamerasAndTheWallKeepWithTheSelectedCar()
	{
		PlayerPrefs.SetInt("SelectCar", 3);
		Race(false);
		Transform car = Find("Car3").transform;
		Do("press gaz", "wait 2");
		Assert.True(car.position.z > 20);
		// The race camera keeps 10 units behind the chosen Car3 on z.
		Assert.Equal(car.position.z - 10, Camera.main.transform.position.z, 3);

		Transform[] cars = null;
		CameraFollow follow = null;
		HideWall wall = null;
		Engine.Load(delegate
		{
			cars = new[] { Levels.Obj("car0").transform, Levels.Obj("car1").transform, Levels.Obj("car2").transform };
			follow = Levels.Obj("camera").AddComponent<CameraFollow>();
			wall = Levels.Obj("wall").AddComponent<HideWall>();
			follow.Arabalar = wall.Arabalar = cars;
		});
		// SelectCar 2 picks cars[2] from the array, which is placed at z 50.
		PlayerPrefs.SetInt("SelectCar", 2);
		cars[2].position = new Vector3(0, 2, 50);
		Do("wait 0");
		// 50 minus the same 10-unit gap gives 40, and the wall sits level with the car at 50.
		Assert.Equal(40, follow.transform.position.z, 3);
		Assert.Equal(50, wall.transform.position.z, 3);
		float y = follow.transform.position.y;
		// The first height lies between 0 and 7 and then rises over five seconds, so the camera is
		// still climbing after the first frame.
		Assert.True(y > 0 && y < 7);
		Do("wait 5");
		Assert.True(follow.transform.position.y > y);
	}

	/// <summary>
	/// Every one of these is created as a CC_Base, which is where shader and enabled are read.
	/// </summary>
	static readonly Type[] Effects =
	{
		typeof(CC_BleachBypass), typeof(CC_DoubleVision), typeof(CC_FastVignette), typeof(CC_Led), typeof(CC_PhotoFilter),
		typeof(CC_Pixelate), typeof(CC_Posterize), typeof(CC_Threshold), typeof(CC_Vibrance),
	};

	/// <summary>
	/// Each call makes a new camera carrying every effect, gives all of them one shader, and lets
	/// 0.1 seconds run before the results are read.
	/// </summary>
	static CC_Base[] EffectsOn(Shader shader)
	{
		CC_Base[] effects = null;
		Engine.Load(delegate
		{
			GameObject cam = Levels.Obj("camera");
			cam.AddComponent<Camera>();
			effects = Array.ConvertAll(Effects, t => (CC_Base)cam.AddComponent(t));
			foreach (CC_Base e in effects) e.shader = shader;
		});
		Do("wait 0.1");
		return effects;
	}

	[Fact]
	public void CameraEffectsRunWithASupportedShader()
	{
		Assert.All(EffectsOn(new Shader()), e => Assert.True(e.enabled));
	}

	[Fact]
	public void CameraEffectsSwitchOffWhereUnsupported()
	{
		Assert.All(EffectsOn(null), e => Assert.False(e.enabled));
		Assert.All(EffectsOn(new Shader { isSupported = false }), e => Assert.False(e.enabled));
		// The GameTest constructor sets this back to true before the next test.
		SystemInfo.supportsImageEffects = false;
		Assert.All(EffectsOn(new Shader()), e => Assert.False(e.enabled));
	}

	[Fact]
	public void InventoryEquipsByIdAtRandomAndThroughSlots()
	{
		GameObject sword = null, hand = null;
		InvBaseItem blade = null, shield = null;
		UIEquipmentSlot slot = null;
		UIStorageSlot bag = null;
		EquipRandomItem random = null;
		Engine.Load(delegate
		{
			sword = Levels.Obj("swordModel");
			// Only ids 0 and 1 exist, so of the ids 0 and 99 that EquipItems asks for, only the
			// sword can be equipped.
			blade = new InvBaseItem { id = 0, name = "sword", slot = InvBaseItem.Slot.Weapon, attachment = sword };
			shield = new InvBaseItem { id = 1, name = "shield", slot = InvBaseItem.Slot.Shield };
			InvDatabase db = Levels.Obj("database").AddComponent<InvDatabase>();
			db.items.Add(blade);
			db.items.Add(shield);
			GameObject hero = Levels.Obj("hero");
			hand = Levels.Obj("hand", hero);
			hand.AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Weapon;
			hero.AddComponent<EquipItems>().itemIDs = new[] { 0, 99 };
			slot = Levels.Button("weaponSlot", null).AddComponent<UIEquipmentSlot>();
			slot.slot = InvBaseItem.Slot.Weapon;
			slot.label = Levels.Label("weaponLabel", null);
			bag = Levels.Button("bagSlot", null).AddComponent<UIStorageSlot>();
			bag.storage = Levels.Obj("bag").AddComponent<UIItemStorage>();
			random = Levels.Button("random", null).AddComponent<EquipRandomItem>();
		});
		Do("wait 0");
		InvEquipment equipment = Find("hero").GetComponent<InvEquipment>();
		// EquipItems is gone after its frame, and an InvEquipment holding the sword is now on the
		// hero.
		Assert.Null(Find("hero").GetComponent<EquipItems>());
		Assert.Same(blade, equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem);
		// The sword model is cloned and put under the hand, the attachment point for weapons.
		Assert.Contains(Engine.objects, o => o.name == "swordModel(Clone)" && o.transform.parent == hand.transform);

		slot.equipment = equipment;
		// heldItem is static and shared by every slot, so it is cleared before the clicks.
		UIItemSlot.heldItem = null;
		// An empty hand takes the sword out of the slot, so the slot, its model clone and its
		// label all go empty.
		Do("click weaponSlot", "wait 0");
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));
		Assert.False(Exists("swordModel(Clone)"));
		Assert.Equal("", slot.label.text);
		Do("click bagSlot");
		Assert.Same(blade, bag.storage.GetItem(0).baseItem);
		// Clicking the bag again picks the sword back up, and the weapon slot equips it once more.
		Do("click bagSlot", "click weaponSlot", "wait 0");
		Assert.Equal("sword", slot.label.text);

		random.equipment = equipment;
		equipment.Replace(InvBaseItem.Slot.Weapon, null);
		// Random.seed is fixed at 4 by GameTest, so these four picks repeat on every run.
		Do("click random", "click random", "click random", "click random");
		InvGameItem a = equipment.GetItem(InvBaseItem.Slot.Weapon), b = equipment.GetItem(InvBaseItem.Slot.Shield);
		Assert.True(a != null || b != null);
		Assert.All(new[] { a, b }.Where(i => i != null), i => Assert.Equal(i.baseItem.id, i.id));
	}

	[Fact]
	public void ViewportCameraIsSizedFromTwoCorners()
	{
		Camera view = null;
		Engine.Load(delegate
		{
			Levels.MainCamera();
			view = Levels.Obj("view").AddComponent<Camera>();
			UIViewport viewport = view.gameObject.AddComponent<UIViewport>();
			viewport.topLeft = Levels.Obj("topLeft").transform;
			viewport.bottomRight = Levels.Obj("bottomRight").transform;
			// The corners span four units across and three down. At 48 pixels a unit that is 192
			// by 144 pixels, and the middle (0, 0.5) falls at pixel (400, 264), which matches x
			// 304 + 96 and y 192 + 72.
			viewport.topLeft.position = new Vector3(-2, 2, 0);
			viewport.bottomRight.position = new Vector3(2, -1, 0);
		});
		Do("wait 0");
		Assert.Equal(new Rect(304 / 800f, 192 / 480f, 192 / 800f, 144 / 480f), view.rect);
		Assert.Equal(0.3f, view.orthographicSize, 4);
	}
}
