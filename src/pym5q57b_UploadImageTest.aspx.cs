/*
 * Saves the image posted in the "ProjectAvatar" form field under ProjectPics with a GUID-based
 * name, then makes four resized copies from that saved original and replies with a JSON object of
 * their relative paths. Each resize reads the original from disk, so the save must come first.
 */
using System;
using System.Web.UI;
using System.Web;
using WACommon.Web;
using System.Drawing;
/// <summary>
/// 接受FLASH项目图片编辑器上传的项目图片及生成所需缩略图
/// </summary>
public partial class Project_UploadImageTest : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no such file posted, the handler writes nothing and the page renders normally.
        if (Request.Files["ProjectAvatar"] != null)
        {

            HttpPostedFile file = Request.Files["ProjectAvatar"];
            // Dropping the first ten characters of the 36-character GUID string leaves a
            // 26-character prefix shared by the original and every thumbnail.
            string midFileName = Guid.NewGuid().ToString().Substring(10);
            string originalPath = "ProjectPics/" + midFileName + "_Original.jpg";//取得原图地址
            file.SaveAs(Server.MapPath(originalPath));
            //生成不同尺寸预览图
            string fileName280X210 = midFileName + "280X210.jpg";//取得文件名  
            string fileName280X210path = "ProjectPics/" + fileName280X210;//取得成品图地址
            ImageHelper.ResizeImages(Server.MapPath(originalPath), Server.MapPath(fileName280X210path), new Size(280, 210), 100);

            string fileName200X150 = midFileName + "200X150.jpg";//取得文件名  
            string fileName200X150path = "ProjectPics/" + fileName200X150;//取得成品图地址
            ImageHelper.ResizeImages(Server.MapPath(originalPath), Server.MapPath(fileName200X150path), new Size(200, 150), 100);

            string fileName140X105 = midFileName + "140X105.jpg";//取得文件名  
            string fileName140X105path = "ProjectPics/" + fileName140X105;//取得成品图地址
            ImageHelper.ResizeImages(Server.MapPath(originalPath), Server.MapPath(fileName140X105path), new Size(140, 105), 100);

            string fileName105X80 = midFileName + "105X80.jpg";//取得文件名  
            string fileName105X80path = "ProjectPics/" + fileName105X80;//取得成品图地址
            ImageHelper.ResizeImages(Server.MapPath(originalPath), Server.MapPath(fileName105X80path), new Size(105, 80), 100);


            //成功之后,返回图片地址给前端
            Response.Write("{\"fileName280X210path\":\"" + fileName280X210path + "\", \"fileName200x150path\":\"" + fileName200X150path + "\", \"fileName140X105path\":\"" + fileName140X105path + "\", \"fileName105X80path\":\"" + fileName105X80path + "\"}");
            // Ending the response stops page processing, so no page markup follows the JSON body.
            Response.End();

        }
    }
}
