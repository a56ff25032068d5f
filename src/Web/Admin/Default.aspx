<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>医院网站后台管理</title>
    <script type="text/javascript">
        //菜单调用 top.myTab.Cts(标题, 页面) 在右侧框架中打开页面
        var myTab = {
            Cts: function (title, page) {
                document.getElementById("main").src = page;
                document.getElementById("title").innerHTML = title;
            }
        };
    </script>
</head>
<body>
    <form id="form1" runat="server">
    <h2>医院网站后台管理 - <span id="title">首页</span></h2>
    <iframe id="menu" name="menu" src="../Main/Skin_Menu.aspx" style="width:18%;height:600px;float:left"></iframe>
    <iframe id="main" name="main" src="../Main/Default2.aspx" style="width:80%;height:600px"></iframe>
    </form>
</body>
</html>
