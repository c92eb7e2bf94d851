// Example host: one line of input a button press or a wait, one line of output what the player sees and hears.
using System;

Scene scene = new Scene();
Console.WriteLine(scene.Status());
string line;
while ((line = Console.ReadLine()) != null) {
    scene.Enter(line);
    Console.WriteLine(scene.Status());
}
