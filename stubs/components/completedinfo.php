<?php
// Login server stand-in: the trainings that a user has completed.
$completed = ['17' => 'Fire safety, First aid', '23' => 'Fire safety'];
echo $completed[$_POST['user_id'] ?? ''] ?? '';
