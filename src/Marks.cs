/*
 * Runs a one-to-five star rating prompt. Each markN method stores the chosen score, sets a Russian
 * or English label and redraws the stars, and rate then submits the score. Scores of four or five
 * open the store listing, while lower ones only log a thanks. Both paths reset
 * PlayerData.timerRate, hide the prompt and call offTrader on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Marks : MonoBehaviour {
    public int mark = 5;
    public GameObject rateObj;
    public GameObject[] star;
    public Text QuestionText, RatingLabel;
    int i;

	/// <summary>
	/// Dims every star to alpha 70/255, then brightens the first mark stars. For mark 3, stars 0 to
	/// 2 are opaque and the rest are dim. mark must not exceed star.Length.
	/// </summary>
	void Upload()
    {
        for(i = 0; i < star.Length; i++)
        {
            star[i].GetComponent<Image>().color = new Color(162f/255f, 1f, 1f, 70f/255f);
        }
        for(i = 0; i < mark; i++)
        {
            star[i].GetComponent<Image>().color = new Color(162f/255f, 1f, 1f, 1f);
        }
    }

    public void mark1()
    {
        mark = 1;
        // Only "rus" and "eng" set a label; any other language keeps the previous text.
        if(PlayerData.lang == "rus") RatingLabel.text = "Это какой-то кошмар";
        if (PlayerData.lang == "eng") RatingLabel.text = "Very bad";
        Upload();
    }

    public void mark2()
    {
        mark = 2;
        if (PlayerData.lang == "rus") RatingLabel.text = "Плохо";
        if (PlayerData.lang == "eng") RatingLabel.text = "Bad";
        Upload();
    }

    public void mark3()
    {
        mark = 3;
        if (PlayerData.lang == "rus") RatingLabel.text = "Сойдет";
        if (PlayerData.lang == "eng") RatingLabel.text = "So-so";
        Upload();
    }

    public void mark4()
    {
        mark = 4;
        if (PlayerData.lang == "rus") RatingLabel.text = "Хорошо";
        if (PlayerData.lang == "eng") RatingLabel.text = "Good";
        Upload();
    }

    public void mark5()
    {
        mark = 5;
        if (PlayerData.lang == "rus") RatingLabel.text = "Отлично";
        if (PlayerData.lang == "eng") RatingLabel.text = "Excellent";
        Upload();
    }

    public void rateObjTrue()
    {
        rateObj.SetActive(true);
    }

    /// <summary>
    /// Needs research and SceneController components on this GameObject. If no star was pressed,
    /// the default mark of 5 takes the store branch.
    /// </summary>
    public void rate()
    {
        if(mark < 4)  gameObject.GetComponent<research>().AddLogEntry("Спасибо за ваш отзыв :)");
        if (mark >= 4)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.PocketFallout");
            gameObject.GetComponent<research>().AddLogEntry("Спасибо тебе за отзыв! Расскажи о игре своим друзьям. Спасибо! :)");
        }
        PlayerData.timerRate = -2f;
        rateObj.SetActive(false);
        gameObject.GetComponent<SceneController>().offTrader();
    }
}
