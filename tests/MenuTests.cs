using System.Linq;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartShowsTheLevelSelect()
	{
		using (Play p = new Play())
		{
			p.Run("wait 10s", "dump");
			Assert.True(p.Has("scene: MainScene"));
			var dump = p.Dump();
			Assert.Contains(dump, l => l.Contains("\"Preparatorio\""));
			Assert.Contains(dump, l => l.Contains("\"Temporizador del calentamiento\""));
			Assert.Equal(1, dump.Count(l => l.StartsWith("button") && l.Contains(" \"1\" style=custom0")));
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("error:"));
		}
	}
}
