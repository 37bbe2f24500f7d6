using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static GameTests() => Program.Build();

    static int Scene => SceneManager.GetActiveScene().buildIndex;

    static void Load(int scene)
    {
        Calculate.dead = false;
        SceneManager.LoadScene(scene);
        Engine.RunFrame();
    }

    static void Frames(int count, params KeyCode[] keys)
    {
        for (var i = 0; i < count; i++)
        {
            Engine.RunFrame(keys);
        }
    }

    static GameObject Put(GameObject prefab, float x, float y) => Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);

    static List<Vector3> At(string name) => Object.FindObjectsOfType<GameObject>().Where(g => g.name == name).Select(g => g.transform.position).ToList();

    static bool Alive(GameObject gameObject) => Object.FindObjectsOfType<GameObject>().Contains(gameObject);

    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
    }

    [Fact]
    public void StartScreenReturnLoadsTheArena()
    {
        Load(0);
        Frames(2, KeyCode.Space);
        Assert.Equal(0, Scene);
        Frames(1, KeyCode.Return);
        Frames(1);
        Assert.Equal(1, Scene);
        Assert.Single(Object.FindObjectsOfType<Map>());
        Assert.Equal(80, At("Border").Count);
    }

    [Fact]
    public void ArenaHasTheBaseBorderSpawnPointsAndSceneryOnDistinctCells()
    {
        Load(1);
        Assert.Equal(new[] { new Vector3(0, -8, 0) }, At("Base"));
        var walls = At("Wall");
        foreach (var (x, y) in new[] { (-1, -8), (1, -8), (-1, -7), (0, -7), (1, -7) })
        {
            Assert.True(walls.Remove(new Vector3(x, y, 0)));
        }
        Assert.Equal(80, At("Border").Count);
        var spawns = Object.FindObjectsOfType<Born>();
        Assert.Equal(new Vector3(-2, -8, 0), spawns.Single(b => b.createPlayer).transform.position);
        var groups = new[] { spawns.Where(b => !b.createPlayer).Select(b => b.transform.position).ToList(), At("Brick"), At("Grass"), At("River"), walls };
        Assert.Equal(new[] { 10, 15, 20, 20, 50 }, groups.Select(g => g.Count));
        var cells = groups.SelectMany(g => g).ToList();
        Assert.Equal(115, cells.Distinct().Count());
        Assert.All(cells, c => Assert.True(c.x >= -9 && c.x <= 9 && c.y >= -7 && c.y <= 7));
    }

    [Fact]
    public void SpawnPointsBringTheTanksAfterPointEightSeconds()
    {
        Load(1);
        Frames(39);
        Assert.Equal(11, Object.FindObjectsOfType<Born>().Length);
        Assert.Empty(Object.FindObjectsOfType<Tank>());
        Frames(1);
        Assert.Empty(Object.FindObjectsOfType<Born>());
        Assert.Equal(new Vector3(-2, -8, 0), Object.FindObjectsOfType<Tank>().Single().transform.position);
        Assert.Equal(10, Object.FindObjectsOfType<Enemy0>().Length + Object.FindObjectsOfType<Enemy1>().Length);
    }

    [Fact]
    public void PlayerTankDrivesFifteenUnitsASecondAndFiresWhereItFaces()
    {
        Load(2);
        var tank = Put(Program.player, 0, 0).transform;
        foreach (var (key, way) in new[] { (KeyCode.RightArrow, new Vector3(1, 0, 0)), (KeyCode.UpArrow, new Vector3(0, 1, 0)), (KeyCode.LeftArrow, new Vector3(-1, 0, 0)), (KeyCode.DownArrow, new Vector3(0, -1, 0)) })
        {
            var start = tank.position;
            Frames(50, key);
            Near(start + way * 15, tank.position);
            Near(way, tank.up);
        }
        Assert.Equal(new Vector3(0, 0, 180), tank.GetComponent<Tank>().angle);
        Frames(21, KeyCode.Space);
        Frames(5);
        var bullets = Object.FindObjectsOfType<Bullet>();
        Assert.Equal(2, bullets.Length);
        Assert.All(bullets, b => Assert.True(b.isPlayerBullet && b.transform.position.y < tank.position.y - 0.9f));
    }

    [Fact]
    public void BulletsActOnWhatTheyHitByTag()
    {
        Load(1);
        var score = Calculate.score;
        var wall = Put(Program.items[4], 30, 0);
        var wallShot = Put(Program.playerBullet, 30, 0);
        var brick = Put(Program.items[1], 30, 3);
        var brickShot = Put(Program.enemyBullet, 30, 3);
        var player = Put(Program.player, 30, 6);
        Put(Program.playerBullet, 30, 6);
        var enemy = Put(Program.enemy1, 30, 9);
        Put(Program.enemyBullet, 30, 9);
        var target = Put(Program.enemy0, 30, 12);
        Put(Program.playerBullet, 30, 12);
        Frames(1);
        Assert.False(Alive(wall) || Alive(wallShot) || Alive(brickShot) || Alive(target));
        Assert.True(Alive(brick) && Alive(player) && Alive(enemy));
        Assert.Equal(score + 1, Calculate.score);
        Assert.Single(Object.FindObjectsOfType<Explode>());
        Assert.False(Calculate.dead);

        Put(Program.enemyBullet, 30, 6);
        Frames(1);
        Assert.False(Alive(player));
        Assert.Equal(2, Object.FindObjectsOfType<Explode>().Length);
        Assert.True(Calculate.dead);
        Frames(1);
        Assert.Equal(2, Scene);

        Load(1);
        Put(Program.items[0], 30, 0);
        Put(Program.playerBullet, 0, -8);
        Put(Program.enemyBullet, 30, 0);
        Frames(1);
        Assert.True(Calculate.dead);
        var broken = Program.items[0].GetComponent<Boss>().BrokenSprite;
        Assert.Equal(new[] { broken, broken }, Object.FindObjectsOfType<SpriteRenderer>().Select(r => r.sprite));
        Frames(1);
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void Enemy0ChasesThePlayerOnBothAxes()
    {
        Load(2);
        Put(Program.player, 0, 0);
        var above = Put(Program.enemy0, 3, 4).transform;
        var below = Put(Program.enemy0, -3, -4).transform;
        Frames(11);
        Near(new Vector3(2, 3, 0), above.position);
        Near(new Vector3(-2, -3, 0), below.position);
    }

    [Fact]
    public void Enemy1FiresAndTurnsEachPointFourSecondsAndMovesAlongOneAxis()
    {
        Load(2);
        var enemy = Put(Program.enemy1, 0, 0).transform;
        var heading = Vector3.zero;
        for (var frame = 1; frame <= 50; frame++)
        {
            var start = enemy.position;
            Frames(1);
            var step = enemy.position - start;
            Assert.True(step.x == 0 || step.y == 0);
            Assert.Equal(frame < 21 ? 0 : 0.3, System.Math.Abs(step.x + step.y), 3);
            if (frame > 21 && frame < 42)
            {
                Near(heading, step);
            }
            heading = step;
            Assert.Equal(frame < 21 ? 0 : frame < 42 ? 1 : 2, Object.FindObjectsOfType<Bullet>().Length);
        }
        Assert.All(Object.FindObjectsOfType<Bullet>(), b => Assert.False(b.isPlayerBullet));
    }

    [Fact]
    public void ExplosionIsGoneAfterPoint167Seconds()
    {
        Load(2);
        Put(Program.explosion, 0, 0);
        Frames(8);
        Assert.Single(Object.FindObjectsOfType<Explode>());
        Frames(2);
        Assert.Empty(Object.FindObjectsOfType<Explode>());
    }

    [Fact]
    public void EndScreenReturnClearsDeadAndTheArenaStaysUp()
    {
        Load(2);
        Calculate.dead = true;
        Frames(1, KeyCode.Return);
        Assert.False(Calculate.dead);
        Frames(10);
        Assert.Equal(1, Scene);
    }
}
