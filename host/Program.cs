// The start: does the engine's part and no more. It registers the scenes, opens the main menu and
// runs frames between the commands it reads, one a line, from standard input.
using UnityEngine;

int indice = Array.IndexOf(args, "--seed");
if (indice >= 0) UnityEngine.Random.InitState(int.Parse(args[indice + 1]));

escenas.registrar();
FrameLoop.Load("Menu_principal_v1");
string linea;
while (!FrameLoop.quit && (linea = Console.ReadLine()) != null)
    consola.ejecutar(linea);
