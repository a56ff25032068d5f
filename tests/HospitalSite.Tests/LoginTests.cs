/*
 * Exercises the admin login, the admin frame and a few plain pages through Browser, which keeps
 * one session across its Get and Post calls. Each test's steps therefore depend on their order:
 * the code image is fetched before the login post that checks it.
 */
namespace HospitalSite.Tests;

// 登录、后台框架和几个空白页。测试读不出验证码图片，只测不需要验证码就能走到的分支。
public class LoginTests
{
    [Fact]
    public void WrongCodeIsRefusedAndResetEmptiesTheFields()
    {
        var b = new Browser();
        b.Get("Admin/validate.aspx");   // 验证码存入本会话
        Assert.Equal("image/jpeg", b.ContentType);
        b.Get("Admin/Login.aspx");
        // The image can't be read here, so the typed code is wrong on purpose.
        b.Post("AdminLogin.x", ("txtName", "admin"), ("txtPwd", "admin123"), ("txtValidate", "????"));
        Assert.Contains("验证码有误", b.Alert);
        Assert.EndsWith("Login.aspx", b.Url);
        b.Post("AdminLogin.x", ("txtName", "admin"), ("txtPwd", "admin123"), ("txtValidate", "????"));
        Assert.Equal("", b.Alert);   // 验证码只用一次：不换一张就不再比对

        b.Post("AdminReset.x", ("txtName", "admin"), ("txtPwd", "x"), ("txtValidate", "abcd"));
        // Reset empties all three fields whatever was posted.
        Assert.Equal(("", "", ""), (b.Value("txtName"), b.Value("txtPwd"), b.Value("txtValidate")));
    }

    [Fact]
    public void FrameSendsStrangersToLoginAndMenuOpensPagesThroughMyTab()
    {
        var b = new Browser();
        b.Get("Admin/Default.aspx");
        Assert.EndsWith("Admin/Login.aspx", b.Url);

        b.Get("Main/Skin_Menu.aspx");
        // Quotes appear as &#39; because the link is HTML-encoded in the page.
        Assert.Contains("javascript:top.myTab.Cts(&#39;用户管理&#39;,&#39;HospitalUser.aspx&#39;)", b.Html);
        Assert.Contains("在线咨询", b.Html);
    }

    [Theory]
    [InlineData("Admin/Default7.aspx")]
    [InlineData("Admin/RegistUser.aspx")]
    [InlineData("Main/Default2.aspx")]
    public void PlainPagesOpen(string page)
    {
        Assert.Contains("<form", new Browser().Get(page));
    }
}
