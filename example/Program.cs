// The host: builds the three scenes and the prefabs in code, then plays them from keys typed on standard input.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static GameObject explosion, playerBullet, enemyBullet, player, enemy0, enemy1;
    public static GameObject[] items;

    public static void Build()
    {
        explosion = new GameObject("Explosion");
        explosion.AddComponent<Explode>();
        playerBullet = Shot("Bullet", true);
        enemyBullet = Shot("EnemyBullet", false);
        player = Solid("Player", "Tank");
        var tank = player.AddComponent<Tank>();
        tank.bulletPrefab = playerBullet;
        tank.explodePrefab = explosion;
        enemy0 = Solid("Enemy0", "Enemy");
        enemy0.AddComponent<Enemy0>().explodePrefab = explosion;
        enemy1 = Solid("Enemy1", "Enemy");
        var shooter = enemy1.AddComponent<Enemy1>();
        shooter.bulletPrefab = enemyBullet;
        shooter.explodePrefab = explosion;
        var boss = Solid("Base", "Boss");
        boss.AddComponent<SpriteRenderer>();
        boss.AddComponent<Boss>().BrokenSprite = new Sprite();
        var born = new GameObject("Born");
        var spawn = born.AddComponent<Born>();
        spawn.playerPrefab = player;
        spawn.enemyPrefabList = new[] { enemy0, enemy1 };
        items = new[] { boss, Solid("Brick", "Brick"), new GameObject("Grass"), new GameObject("River"), Solid("Wall", "Wall"), born, Solid("Border", "Brick") };
        Engine.SetScenes(() => Live<Begin>(), () => { Live<Map>(map => map.item = items); Live<Calculate>(); }, () => Live<End>());
    }

    static GameObject Solid(string name, string tag)
    {
        var prefab = new GameObject(name) { tag = tag };
        prefab.AddComponent<Collider2D>();
        return prefab;
    }

    static GameObject Shot(string name, bool isPlayerBullet)
    {
        var prefab = Solid(name, "Bullet");
        prefab.AddComponent<Bullet>().isPlayerBullet = isPlayerBullet;
        return prefab;
    }

    static void Live<T>(System.Action<T> set = null) where T : MonoBehaviour, new()
    {
        var prefab = new GameObject(typeof(T).Name);
        var behaviour = prefab.AddComponent<T>();
        set?.Invoke(behaviour);
        Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
    }

    static void Main()
    {
        Build();
        SceneManager.LoadScene(0);
        string line;
        while ((line = System.Console.ReadLine()) != null)
        {
            var frames = 1;
            var keys = new List<KeyCode>();
            foreach (var word in line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            {
                if (int.TryParse(word, out var count))
                {
                    frames = count;
                }
                else if (System.Enum.TryParse(word, out KeyCode key))
                {
                    keys.Add(key);
                }
                else
                {
                    System.Console.Error.WriteLine("unknown key: " + word);
                }
            }
            for (var i = 0; i < frames; i++)
            {
                Engine.RunFrame(keys.ToArray());
            }
            System.Console.WriteLine(Report());
        }
    }

    static string Report()
    {
        var parts = new List<string> { "scene " + SceneManager.GetActiveScene().buildIndex, "score " + Calculate.score };
        parts.AddRange(Object.FindObjectsOfType<Tank>().Select(tank => "player " + tank.transform.position));
        parts.Add(string.Join(", ", Object.FindObjectsOfType<GameObject>().GroupBy(g => g.name).OrderBy(g => g.Key).Select(g => g.Key + " " + g.Count())));
        return string.Join(" | ", parts);
    }
}
