using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// Player input, read a step at a time: a string is a command, a Func<string> gives one when it is reached, an Action runs there.
sealed class Script : TextReader
{
	readonly IEnumerator<object> steps;
	public Script(IEnumerable<object> s) { steps = s.GetEnumerator(); }
	public override string ReadLine()
	{
		while (steps.MoveNext())
		{
			object s = steps.Current;
			if (s is Action a) a(); else return s is Func<string> f ? f() : (string)s;
		}
		return null;
	}
}

// A new "Main" on the in-process service, then the player runs the script; no script may throw or miss its control.
public abstract class Session
{
	protected readonly ServiceFixture service;
	protected global_sc g;
	protected string log;

	protected Session(ServiceFixture service) { this.service = service; }

	protected void Play(IEnumerable<object> script)
	{
		Host.ClearScene();
		g = new GameObject("Main").AddComponent<global_sc>();
		g.url_base = service.Url;
		Host.Frame();
		var output = new StringWriter();
		Player.Run(new Script(script), output);
		log = output.ToString();
		Assert.DoesNotContain("Exception", log);
		Assert.DoesNotContain("no control", log);
	}
}
